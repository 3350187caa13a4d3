/// <summary>
/// On click, sets cDevSpawner.nextSpawn to coinRefData.coinTypeJoker.
/// </summary>
public class SpawnJoker: UnityEngine.MonoBehaviour
{
	public void OnClick()
	{
		cDevSpawner.nextSpawn = cDevSpawner.coinRefData.coinTypeJoker;
	}
}
