using UnityEngine;

/// <summary>
/// The quest map: its music, its cards, and the island steps that follow a completed card.
/// </summary>
public static class cQuest {
	public static pQuestReferences refs;
	// Set when a card is completed; closing the card then plays the unlock and completion steps.
	public static bool isNewCardUnlocked;
	public static bool isNewCompleted;

	public static void OnOpen() {
		refs = GameObject.Find("quest_references").GetComponent<pQuestReferences>();
		cAudio.UpdateMusicOnQuestScene(true);
		refs.scheduleFishAnimation();
	}

	public static void OnClose() {
		cAudio.UpdateMusicOnQuestScene(false);
		refs = null;
	}

	public static void OpenCard(int cardId) {
		if (cQuestCard.card != null) {
			Object.Destroy(cQuestCard.card);
		}
		eQuestIslandClick.LoadCard(eQuestIslandClick.QUESTCARDPREFAB, cardId);
	}

	// The steps run a second later through pQuestReferences' relays, once the map is back on show.
	public static void unlockNewQuestCard() {
		refs.Invoke("CallUnlockNewQuestCard", 1f);
	}

	public static void completedPrvsQuestCard() {
		refs.Invoke("CallCompletePrvsQuestCard", 1f);
	}

	public static void InvokedUnlockNewQuestCard() {
		foreach (eQuestIslandClick island in refs.questIslands) {
			if (island.QuestID == cMasterPrefs.Instance.CurrentQuestCard) {
				island.RefreshQuestState();
			}
		}
		cAudio.PlaySound(cAudio.Sound.questUnlock);
	}

	public static void InvokedCompletedPrvsQuestCard() {
		foreach (eQuestIslandClick island in refs.questIslands) {
			if (island.QuestID == cMasterPrefs.Instance.CurrentQuestCard - 1) {
				island.RefreshQuestState();
				island.CompleteQuest();
			}
		}
		cAudio.PlaySound(cAudio.Sound.applause);
	}

	public static void PlayBiteSound() {
		cAudio.PlaySound(cAudio.Sound.candyBiteSound);
	}
}
