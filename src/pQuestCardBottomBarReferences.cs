/*
 * Holds two labels for a quest card's bottom bar; nothing here writes to them.
 */
using UnityEngine;

public class pQuestCardBottomBarReferences : MonoBehaviour {
	public UILabel currentBonusCoins;
	public UILabel currentPartyBucks;
}
