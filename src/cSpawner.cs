/// <summary>
/// Spawning on the table; coinRefData links the table's inactive originals that spawns copy.
/// </summary>
public class cSpawner {
	public static pInactiveReferences coinRefData;
}
