using System.Collections.Generic;

/// <summary>
/// One quest card: its number of cells and the cells in the order they are unlocked.
/// </summary>
public class mQuestCard {
	public int questCells;
	public List<mQuestCell> cellsList = new List<mQuestCell>();
}
