/// <summary>
/// Click handler that calls cDevSpawner.PrizeSpawn with no arguments.
/// </summary>
public class SpawnDROP: UnityEngine.MonoBehaviour
{
	public void OnClick()
	{
		cDevSpawner.PrizeSpawn();
	}
}
