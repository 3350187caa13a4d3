using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Fills the QuestCard prefab with a quest's cells: cost, reward image, and a tick once unlocked.
/// </summary>
public class cQuestCardBuilder : MonoBehaviour {
	public void SetQuestCard(int id) {
		mQuestCard questCard = gEconomy.questCardsList[id];
		int unlocked = cQuestData.GetUnlockedQuestCellsCount(id);
		List<GameObject> cells = GetComponent<pQuestCardReferences>().cellsList;
		for (int i = 0; i < cells.Count; i++) {
			NGUITools.SetActive(cells[i], i < questCard.questCells);
			if (i < questCard.questCells) {
				mQuestCell data = questCard.cellsList[i];
				pQuestCellReferences cell = cells[i].GetComponent<pQuestCellReferences>();
				cell.costLabel.text = data.key.ToString();
				NGUITools.SetActive(cell.greenTick.gameObject, i < unlocked);
				// One image per reward type, in PrizeType order: the wheel shows the special image,
				// the slot the gold bar (its bet) and the potion the bucks.
				UISprite[] images = { cell.prizeImage, cell.chipImage, cell.Diamondimage, cell.coinImage,
					cell.SpecialImage, cell.goldBarImage, cell.buckImage };
				for (int t = 0; t < images.Length; t++) {
					NGUITools.SetActive(images[t].gameObject, t == (int)data.type);
				}
			}
		}
	}
}
