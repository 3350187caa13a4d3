/// <summary>
/// Click handler that calls cDevSpawner.EdgeSpawn with no arguments.
/// </summary>
public class SpawnEDGE: UnityEngine.MonoBehaviour
{
	public void OnClick()
	{
		cDevSpawner.EdgeSpawn();
	}
}
