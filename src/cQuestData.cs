/// <summary>
/// Quest progress, read from the saved current card and its unlocked cells.
/// </summary>
public static class cQuestData {
	/// <summary>
	/// Every cell of a done card, the unlocked ones of the current card, none of a locked one.
	/// </summary>
	public static int GetUnlockedQuestCellsCount(int questId) {
		if (questId < cMasterPrefs.Instance.CurrentQuestCard) {
			return gEconomy.questCardsList[questId].questCells;
		}
		if (questId == cMasterPrefs.Instance.CurrentQuestCard) {
			return cMasterPrefs.Instance.UnlockedQuestCells;
		}
		return 0;
	}
}
