/// <summary>
/// On click, sets cDevSpawner.nextSpawn to coinRefData.coinTypePremium.
/// </summary>
public class SpawnDollar: UnityEngine.MonoBehaviour
{
	public void OnClick()
	{
		cDevSpawner.nextSpawn = cDevSpawner.coinRefData.coinTypePremium;
	}
}
