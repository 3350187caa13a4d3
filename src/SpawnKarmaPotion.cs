/// <summary>
/// On click, sets cDevSpawner.nextSpawn to coinRefData.potion.
/// </summary>
public class SpawnKarmaPotion: UnityEngine.MonoBehaviour
{
	public void OnClick()
	{
		cDevSpawner.nextSpawn = cDevSpawner.coinRefData.potion;
	}
}
