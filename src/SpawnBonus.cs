/// <summary>
/// On click, sets cDevSpawner.nextSpawn to coinRefData.coinTypeBonus.
/// </summary>
public class SpawnBonus: UnityEngine.MonoBehaviour
{
	public void OnClick()
	{
		cDevSpawner.nextSpawn = cDevSpawner.coinRefData.coinTypeBonus;
	}
}
