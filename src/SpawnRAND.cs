/// <summary>
/// Click handler that calls cDevSpawner.RandomSpawn with no arguments.
/// </summary>
public class SpawnRAND: UnityEngine.MonoBehaviour
{
	public void OnClick()
	{
        cDevSpawner.RandomSpawn();
	}
}
