/// <summary>
/// On click, sets cDevSpawner.nextSpawn to coinRefData.spinToken.
/// </summary>
public class SpawnSpinToken: UnityEngine.MonoBehaviour
{
	public void OnClick()
	{
		cDevSpawner.nextSpawn = cDevSpawner.coinRefData.spinToken;
	}
}
