/// <summary>
/// On click, sets cDevSpawner.nextSpawn to coinRefData.coinTypeXP.
/// </summary>
public class SpawnXP: UnityEngine.MonoBehaviour
{
	public void OnClick()
	{
		cDevSpawner.nextSpawn = cDevSpawner.coinRefData.coinTypeXP;
	}
}
