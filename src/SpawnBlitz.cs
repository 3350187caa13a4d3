/// <summary>
/// On click, sets cDevSpawner.nextSpawn to coinRefData.coinTypeBlitz.
/// </summary>
public class SpawnBlitz: UnityEngine.MonoBehaviour
{
	public void OnClick()
	{
		cDevSpawner.nextSpawn = cDevSpawner.coinRefData.coinTypeBlitz;
	}
}
