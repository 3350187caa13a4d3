/// <summary>
/// On click, sets nextSpawn to prizeNine entry 0, 1 or 2 at random.
/// </summary>
public class SpawnMonkey: UnityEngine.MonoBehaviour
{
	public void OnClick()
	{
		cDevSpawner.nextSpawn = cDevSpawner.coinRefData.prizeNine[UnityEngine.Random.Range(0,3)];
	}
}
