/// <summary>
/// On click, sets nextSpawn to prizeThree entry 0, 1 or 2 at random.
/// </summary>
public class SpawnBoomBox: UnityEngine.MonoBehaviour
{
	public void OnClick()
	{
		cDevSpawner.nextSpawn = cDevSpawner.coinRefData.prizeThree[UnityEngine.Random.Range(0,3)];
	}
}
