/*
 * Fills the menu's five balance labels from the saved prefs, finding the references object by name
 * each time, then marks the menu as open in gSimulation.
 */
using UnityEngine;

/// <summary>
/// The table's menu, showing the player's balances.
/// </summary>
public static class cMainMenu {
	public static void ShowMenuDialog() {
		pMenuRefs refs = GameObject.Find("menu_references").GetComponent<pMenuRefs>();
		refs.coins.text = cMasterPrefs.Instance.Coins.ToString();
		refs.bucks.text = cMasterPrefs.Instance.Dollars.ToString();
		refs.spinTokens.text = cMasterPrefs.Instance.SpinTokens.ToString();
		refs.goldbars.text = cMasterPrefs.Instance.GoldBars.ToString();
		refs.potions.text = cMasterPrefs.Instance.InstantKarmaCount.ToString();
		gSimulation.isMenuOpened = true;
	}
}
