using UnityEngine;

/// <summary>
/// The quest card on show: its cells are bought one at a time with bronze keys, and each pays its
/// reward; the last one completes the card and unlocks the next.
/// </summary>
public static class cQuestCard {
	public static GameObject card;
	// The QuestID of the card on show.
	public static int cardsTableId;
	// 1-based id of the card's next locked cell.
	public static int cellRevealedId;
	public static bool isCellPurchased;

	/// <summary>
	/// The current card always has a locked cell (its last one completes it), so it offers that
	/// cell's key purchase in the CoinDialog.
	/// </summary>
	public static void OnOpen(GameObject card_, GameObject parent, int cardId) {
		card = card_;
		if (parent != null) {
			card.transform.parent = parent.transform;
		}
		cardsTableId = cardId;
		cellRevealedId = cQuestData.GetUnlockedQuestCellsCount(cardId) + 1;
		RefreshLabels();
		if (cardId == cMasterPrefs.Instance.CurrentQuestCard) {
			pQuestDialogReferences dialogs = Dialogs();
			NGUITools.SetActive(dialogs.blocker, true);
			NGUITools.SetActive(dialogs.CoinDialog, true);
			dialogs.countCoins.text = gEconomy.questCardsList[cardId].cellsList[cellRevealedId - 1].key.ToString();
		}
	}

	public static void RefreshLabels() {
		pQuestCardBottomBarReferences bar = card.GetComponentInChildren<pQuestCardBottomBarReferences>();
		bar.currentBonusCoins.text = cMasterPrefs.Instance.Coins.ToString();
		bar.currentPartyBucks.text = cMasterPrefs.Instance.Dollars.ToString();
	}

	/// <summary>
	/// Unlocks the card's next cell and shows its reward; a potion is paid at once, a chip is
	/// handed to the upgrades dialog's button for the coin lab.
	/// </summary>
	public static void RevealCell(int cardId) {
		cMasterPrefs prefs = cMasterPrefs.Instance;
		mQuestCard questCard = gEconomy.questCardsList[cardId];
		mQuestCell cell = questCard.cellsList[prefs.UnlockedQuestCells];
		prefs.UnlockedQuestCells++;

		pQuestDialogReferences dialogs = Dialogs();
		GameObject dialog = null;
		switch (cell.type) {
			case eDialogPrizeClick.PrizeType.prize:
				dialog = dialogs.prizesDialog;
				dialogs.count.text = cell.count.ToString();
				break;
			case eDialogPrizeClick.PrizeType.chip:
				dialog = dialogs.upgradesDialog;
				dialogs.upgradeNowClickScript.SetUpgradesSnapInfo(UpgradeType.coin, cell.count);
				break;
			case eDialogPrizeClick.PrizeType.Diamond:
				dialog = dialogs.diamondDialog;
				dialogs.countDiamonds.text = cell.count.ToString();
				break;
			case eDialogPrizeClick.PrizeType.SpinWheel:
				dialog = dialogs.wheelDialog;
				break;
			case eDialogPrizeClick.PrizeType.SpinSlot:
				dialog = dialogs.slotDialog;
				break;
			case eDialogPrizeClick.PrizeType.Potion:
				dialog = dialogs.PotionDialog;
				cData.AddPotions(cell.count);
				break;
		}
		NGUITools.SetActive(dialogs.blocker, true);
		NGUITools.SetActive(dialog, true);

		if (prefs.UnlockedQuestCells == questCard.questCells) {
			prefs.CurrentQuestCard++;
			prefs.UnlockedQuestCells = 0;
			cQuest.isNewCompleted = true;
			cQuest.isNewCardUnlocked = true;
		}
		prefs.WriteToDisk();
	}

	/// <summary>
	/// Takes the card and its key offer off the map and shows the islands' new states.
	/// </summary>
	public static void CloseCardGoBackToQuest() {
		Object.Destroy(card);
		pQuestDialogReferences dialogs = Dialogs();
		NGUITools.SetActive(dialogs.CoinDialog, false);
		NGUITools.SetActive(dialogs.blocker, false);
		cUI.activeId = cUI.UI.quest;
		foreach (eQuestIslandClick island in cQuest.refs.questIslands) {
			island.RefreshQuestState();
		}
	}

	private static pQuestDialogReferences Dialogs() {
		return GameObject.Find("quest_dialogs_references").GetComponent<pQuestDialogReferences>();
	}
}
