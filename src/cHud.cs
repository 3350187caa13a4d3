using UnityEngine;

/// <summary>
/// The table's HUD; its links are looked up on each call, since the table is loaded again after
/// every other screen.
/// </summary>
public static class cHud {
	public static void SetCoinText(string text) {
		Refs().coins.text = text;
	}

	public static void UpdatePotionCount() {
		Refs().potions.text = cMasterPrefs.Instance.InstantKarmaCount.ToString();
	}

	public static void UpdateBottomRightBtns() {
		NGUITools.SetActive(Refs().eventRewardBtn, cMasterPrefs.Instance.ShouldShowEventRewardBtn);
	}

	private static pHudReferences Refs() {
		return GameObject.Find("hud_references").GetComponent<pHudReferences>();
	}
}
