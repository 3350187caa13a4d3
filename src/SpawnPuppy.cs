/// <summary>
/// On click, sets nextSpawn to prizeTwo entry 0, 1 or 2 at random.
/// </summary>
public class SpawnPuppy: UnityEngine.MonoBehaviour
{
	public void OnClick()
	{
		cDevSpawner.nextSpawn = cDevSpawner.coinRefData.prizeTwo[UnityEngine.Random.Range(0,3)];
	}
}
