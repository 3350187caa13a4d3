/// <summary>
/// On click, sets cDevSpawner.nextSpawn to coinRefData.coinTypePrize.
/// </summary>
public class SpawnPrize: UnityEngine.MonoBehaviour
{
	public void OnClick()
	{
		cDevSpawner.nextSpawn = cDevSpawner.coinRefData.coinTypePrize;
	}
}
