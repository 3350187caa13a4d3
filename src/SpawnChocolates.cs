/// <summary>
/// On click, sets nextSpawn to prizeFour entry 0, 1 or 2 at random.
/// </summary>
public class SpawnChocolates: UnityEngine.MonoBehaviour
{
	public void OnClick()
	{
		cDevSpawner.nextSpawn = cDevSpawner.coinRefData.prizeFour[UnityEngine.Random.Range(0,3)];
	}
}
