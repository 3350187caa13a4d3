/// <summary>
/// On click, sets nextSpawn to prizeOne entry 0, 1 or 2 at random.
/// </summary>
public class SpawnCandy: UnityEngine.MonoBehaviour
{
	public void OnClick()
	{
		cDevSpawner.nextSpawn = cDevSpawner.coinRefData.prizeOne[UnityEngine.Random.Range(0,3)];
	}
}
