using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The slot machine: bets gold bars and bucks, spins three reels and pays three equal symbols.
/// </summary>
public static class cSlot {
	public static pSlotReferences refs = null;

	/// <summary>
	/// The sprite names scrolling past on each reel, in order; eRotateReel wraps after the twentieth.
	/// </summary>
	public static string[][] reelsList = new string[][] {
		new string[] {"Seven", "Bar", "Cherry", "GoldBar", "Cherry", "Diamond", "Bar", "Cherry", "Seven", "GoldBar",
			"Bar", "Cherry", "Diamond", "Bar", "GoldBar", "Cherry", "Seven", "Bar", "GoldBar", "Cherry"},
		new string[] {"Cherry", "GoldBar", "Bar", "Seven", "Cherry", "Bar", "Diamond", "GoldBar", "Cherry", "Bar",
			"Seven", "Cherry", "GoldBar", "Bar", "Diamond", "Cherry", "Bar", "GoldBar", "Seven", "Cherry"},
		new string[] {"Bar", "Cherry", "Seven", "Bar", "GoldBar", "Cherry", "Diamond", "Bar", "Cherry", "GoldBar",
			"Seven", "Bar", "Cherry", "Diamond", "GoldBar", "Bar", "Cherry", "Seven", "GoldBar", "Bar"}
	};

	// The reel sprites the reels stop on; the sprite names they show are the symbols paid.
	public static GameObject prizeSlot1;
	public static GameObject prizeSlot2;
	public static GameObject prizeSlot3;

	public static int betGoldFactorIndex = 0;
	public static int betBucksFactorIndex = 0;
	public static bool isSpinning = false;

	private static int[] betGoldFactors = new int[] {1, 2, 5, 10};
	private static int[] betBucksFactors = new int[] {1, 2, 3};
	// Gold bars won per gold bar bet on three of a symbol.
	private static Dictionary<string, int> multipliers = new Dictionary<string, int> {
		{"Seven", 20}, {"Bar", 10}, {"Cherry", 5}, {"GoldBar", 15}, {"Diamond", 25}
	};
	// The bets taken for the spin under way, paid on when it ends.
	private static int goldBet;
	private static int bucksBet;
	private const float spinSpeed = 1500f;

	public static void OnOpen()
	{
		refs = GameObject.Find("slot_references").GetComponent<pSlotReferences>();

		for(int i = 0; i < refs.reels.Length; i++)
		{
			refs.reels[i].SetStartSprites();
		}

		UpdateLabels();
		UpdateBet();
		UpdateBetBucks();
	}

	public static void OnClose()
	{
		NGUITools.SetActive(cAudio.references.ReelRolling, false);
		refs = null;
	}

	public static void UpdateBet()
	{
		if(betGoldFactorIndex >= betGoldFactors.Length)
		{
			betGoldFactorIndex = 0;
		}
		refs.betGoldLbl.text = betGoldFactors[betGoldFactorIndex].ToString();
	}

	public static void UpdateBetBucks()
	{
		if(betBucksFactorIndex >= betBucksFactors.Length)
		{
			betBucksFactorIndex = 0;
		}
		refs.betBucksLbl.text = betBucksFactors[betBucksFactorIndex].ToString();
	}

	/// <summary>
	/// Takes both bets and starts the reels, the third stopping last; short of either, shows that dialog.
	/// </summary>
	public static void SpinSlots()
	{
		if(isSpinning)
		{
			return;
		}

		cMasterPrefs prefs = cMasterPrefs.Instance;
		goldBet = betGoldFactors[betGoldFactorIndex];
		bucksBet = betBucksFactors[betBucksFactorIndex];

		if(prefs.GoldBars < goldBet)
		{
			NGUITools.SetActive(refs.blocker, true);
			NGUITools.SetActive(refs.moreGoldBarsDialog, true);
			return;
		}
		if(prefs.Dollars < bucksBet)
		{
			NGUITools.SetActive(refs.blocker, true);
			NGUITools.SetActive(refs.morePartyBucksDialog, true);
			return;
		}

		prefs.GoldBars -= goldBet;
		prefs.Dollars -= bucksBet;

		refs.winAnimation.GetComponent<SlotMachineWInAnimation>().resetStates();
		NGUITools.SetActive(refs.winAnimation, false);
		NGUITools.SetActive(refs.stars, false);

		prizeSlot1 = RandomPrize(0);
		prizeSlot2 = RandomPrize(1);
		prizeSlot3 = RandomPrize(2);

		NGUITools.SetActive(cAudio.references.ReelRolling, true);
		isSpinning = true;

		for(int i = 0; i < refs.reels.Length; i++)
		{
			refs.reels[i].StartSpin(spinSpeed, 1f + i * 0.5f);
		}

		UpdateLabels();
	}

	static GameObject RandomPrize(int reel)
	{
		GameObject[] reelObjects = refs.reels[reel].reelObjects;
		return reelObjects[Random.Range(0, reelObjects.Length)];
	}

	public static void AnimateHandle()
	{
		refs.handle.Reset();
		refs.handle.Play(true);
		cAudio.PlaySound(cAudio.Sound.pullLever);
	}

	/// <summary>
	/// Called by the third reel once it has stopped: pays three equal shown symbols, three Diamonds in bucks too.
	/// </summary>
	public static void GiveSpinReward()
	{
		isSpinning = false;
		cMasterPrefs prefs = cMasterPrefs.Instance;

		string symbol1 = prizeSlot1.GetComponent<UISprite>().spriteName;
		string symbol2 = prizeSlot2.GetComponent<UISprite>().spriteName;
		string symbol3 = prizeSlot3.GetComponent<UISprite>().spriteName;

		if(symbol1 == symbol2 && symbol2 == symbol3)
		{
			int win = multipliers[symbol1] * goldBet;
			prefs.GoldBars += win;
			refs.winLbl.text = win.ToString();
			NGUITools.SetActive(refs.winAnimation, true);
			cAudio.PlaySound(cAudio.Sound.slotWinHigh);

			if(symbol1 == "Diamond")
			{
				prefs.Dollars += 10 * bucksBet;
				NGUITools.SetActive(refs.blocker, true);
				NGUITools.SetActive(refs.diamondDialog, true);
			}
		}
		else
		{
			cAudio.PlaySound(cAudio.Sound.slotWinLow);
		}

		UpdateLabels();
		prefs.WriteToDisk();
	}

	static void UpdateLabels()
	{
		refs.goldBarsLbl.text = cMasterPrefs.Instance.GoldBars.ToString();
		refs.bucksLbl.text = cMasterPrefs.Instance.Dollars.ToString();
	}

	public static void PlayStarAnim()
	{
		NGUITools.SetActive(refs.stars, true);
	}

	public static void ShowPayTableDlg()
	{
		refs.payTable.ShowPayTableDlg();
	}

	public static void HidePayTableDlg()
	{
		refs.payTable.HidePayTableDlg();
	}

	public static void HideDiamonddialog()
	{
		NGUITools.SetActive(refs.diamondDialog, false);
		NGUITools.SetActive(refs.blocker, false);
	}

	public static void HideMoreGoldBarDialog()
	{
		NGUITools.SetActive(refs.moreGoldBarsDialog, false);
		NGUITools.SetActive(refs.blocker, false);
	}

	public static void HideMorePartyBucksDialog()
	{
		NGUITools.SetActive(refs.morePartyBucksDialog, false);
		NGUITools.SetActive(refs.blocker, false);
	}

	/// <summary>
	/// Shows the coming-soon note and replays its scale tween.
	/// </summary>
	public static void HighlightComingSoon()
	{
		NGUITools.SetActive(refs.comingSoon, true);
		TweenScale tween = refs.comingSoon.GetComponent<TweenScale>();
		tween.Reset();
		tween.Play(true);
	}
}
