using System.Collections.Generic;

/// <summary>
/// The quest cards, one for each QuestID from 0 to 72.
/// </summary>
public static class gEconomy {
	public static List<mQuestCard> questCardsList = BuildQuestCards();

	// Cards have 3 to 6 cells in turn; cell n costs n keys, and the rewards and counts cycle
	// through the lists below, e.g. card 0 pays 1 prize, 2 chips and 3 diamonds.
	private static List<mQuestCard> BuildQuestCards() {
		eDialogPrizeClick.PrizeType[] types = {
			eDialogPrizeClick.PrizeType.prize, eDialogPrizeClick.PrizeType.chip, eDialogPrizeClick.PrizeType.Diamond,
			eDialogPrizeClick.PrizeType.SpinWheel, eDialogPrizeClick.PrizeType.SpinSlot, eDialogPrizeClick.PrizeType.Potion
		};
		int[] counts = {1, 2, 3, 5};
		List<mQuestCard> cards = new List<mQuestCard>();
		int n = 0;
		for (int id = 0; id <= 72; id++) {
			mQuestCard card = new mQuestCard();
			card.questCells = 3 + id % 4;
			for (int i = 0; i < card.questCells; i++, n++) {
				mQuestCell cell = new mQuestCell();
				cell.key = i + 1;
				cell.type = types[n % types.Length];
				cell.count = counts[n % counts.Length];
				card.cellsList.Add(cell);
			}
			cards.Add(card);
		}
		return cards;
	}
}
