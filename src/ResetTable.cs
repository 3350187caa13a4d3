/// <summary>
/// Click handler that calls cDevSpawner.ResetTable with no arguments.
/// </summary>
public class ResetTable: UnityEngine.MonoBehaviour
{
	public void OnClick()
	{
		cDevSpawner.ResetTable();
	}
}
