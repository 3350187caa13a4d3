/// <summary>
/// On click, sets nextSpawn to prizeEight entry 0, 1 or 2 at random.
/// </summary>
public class SpawnCar: UnityEngine.MonoBehaviour
{
	public void OnClick()
	{
		cDevSpawner.nextSpawn = cDevSpawner.coinRefData.prizeEight[UnityEngine.Random.Range(0,3)];
	}
}
