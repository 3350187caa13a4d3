/// <summary>
/// On click, sets nextSpawn to prizeFive entry 0, 1 or 2 at random.
/// </summary>
public class SpawnPenguin: UnityEngine.MonoBehaviour
{
	public void OnClick()
	{
		cDevSpawner.nextSpawn = cDevSpawner.coinRefData.prizeFive[UnityEngine.Random.Range(0,3)];
	}
}
