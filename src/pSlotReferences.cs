using UnityEngine;

/// <summary>
/// Slot machine links: the three reels, the balance, bet and win labels, the dialogs with the blocker
/// behind them, and the win, star, pay table and handle animations.
/// </summary>
public class pSlotReferences : MonoBehaviour {
	public eRotateReel[] reels;
	public UILabel goldBarsLbl;
	public UILabel bucksLbl;
	public UILabel betGoldLbl;
	public UILabel betBucksLbl;
	public UILabel winLbl;
	public GameObject blocker;
	public GameObject moreGoldBarsDialog;
	public GameObject morePartyBucksDialog;
	public GameObject diamondDialog;
	public GameObject comingSoon;
	public GameObject stars;
	public GameObject winAnimation;
	public ePayTableDlg payTable;
	public TweenRotation handle;
}
