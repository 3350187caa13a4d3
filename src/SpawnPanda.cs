/// <summary>
/// On click, sets nextSpawn to prizeSeven entry 0, 1 or 2 at random.
/// </summary>
public class SpawnPanda: UnityEngine.MonoBehaviour
{
	public void OnClick()
	{
		cDevSpawner.nextSpawn = cDevSpawner.coinRefData.prizeSeven[UnityEngine.Random.Range(0,3)];
	}
}
