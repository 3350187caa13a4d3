/// <summary>
/// On click, sets cDevSpawner.nextSpawn to coinRefData.coinTypeKarma.
/// </summary>
public class SpawnKarma: UnityEngine.MonoBehaviour
{
	public void OnClick()
	{
		cDevSpawner.nextSpawn = cDevSpawner.coinRefData.coinTypeKarma;
	}
}
