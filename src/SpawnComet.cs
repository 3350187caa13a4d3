/// <summary>
/// On click, sets cDevSpawner.nextSpawn to coinRefData.coinTypeComet.
/// </summary>
public class SpawnComet: UnityEngine.MonoBehaviour
{
	public void OnClick()
	{
		cDevSpawner.nextSpawn = cDevSpawner.coinRefData.coinTypeComet;
	}
}
