/// <summary>
/// On click, sets nextSpawn to prizeTen entry 0, 1 or 2 at random.
/// </summary>
public class SpawnJester: UnityEngine.MonoBehaviour
{
	public void OnClick()
	{
		cDevSpawner.nextSpawn = cDevSpawner.coinRefData.prizeTen[UnityEngine.Random.Range(0,3)];
	}
}
