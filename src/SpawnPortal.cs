/// <summary>
/// On click, sets cDevSpawner.nextSpawn to coinRefData.coinTypeSidePortal.
/// </summary>
public class SpawnPortal: UnityEngine.MonoBehaviour
{
	public void OnClick()
	{
		cDevSpawner.nextSpawn = cDevSpawner.coinRefData.coinTypeSidePortal;
	}
}
