using UnityEngine;

/// <summary>
/// The grand wheel screen.
/// </summary>
public static class cWheel {
	public static void HideDiamondDialog() {
		NGUITools.SetActive(GameObject.Find("wheel_diamond_dialog"), false);
	}
}
