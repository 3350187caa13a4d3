using UnityEngine;

/// <summary>
/// The screens; each but questCard, prizeCabinet, coinLab and potion is a scene of the same name.
/// </summary>
public static class cUI {
	public enum UI { none, mainMenu, shop, slotMachine, quest, questCard, prizeCabinet, coinLab, grandWheel, potion }

	public static UI activeId = UI.none;
	// The screen that sent the player to the active one.
	public static UI sender = UI.none;
	// Where closing the active screen goes back to.
	public static UI redirectOnCloseUI = UI.none;

	public static void SetUI(UI id) {
		activeId = id;
		Application.LoadLevel(id.ToString());
	}
}
