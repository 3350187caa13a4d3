/*
 * Holds the quest screen's reward and unlock dialogs, each with its count label. It also holds a
 * shared blocker and the upgrade dialog's name label, stars and click script.
 */
using UnityEngine;

public class pQuestDialogReferences : MonoBehaviour {
	public GameObject blocker;
	// to change dynamic
	public GameObject bucksDialog;
	public UILabel countBucks;
	public GameObject lockedIslandDialog;
	public GameObject jungleLockedDialog;
	public GameObject jungleUnlockedDialog;
	public GameObject goldBarsDialog;
	public UILabel countGoldBars;
	public GameObject diamondDialog;
	public GameObject slotDialog;
	public GameObject wheelDialog;
	public GameObject PotionDialog;
	public UILabel countDiamonds;
	public GameObject CoinDialog;
	public UILabel countCoins;
	public GameObject prizesDialog;
	public UILabel count;
	public UISprite prize_img;
	public GameObject upgradesDialog;
	public GameObject cellRevealEffect;
	public UILabel upgradeName;
	public GameObject[] stars;
	public UISprite chip_img;
	/// <summary>
	/// This is typed as eDialogPrizeClick, so callers can use the script without a GetComponent
	/// lookup.
	/// </summary>
	public eDialogPrizeClick upgradeNowClickScript;
}
