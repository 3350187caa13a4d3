/// <summary>
/// On click, sets nextSpawn to prizeSix entry 0, 1 or 2 at random.
/// </summary>
public class SpawnClock: UnityEngine.MonoBehaviour
{
	public void OnClick()
	{
		cDevSpawner.nextSpawn = cDevSpawner.coinRefData.prizeSix[UnityEngine.Random.Range(0,3)];
	}
}
