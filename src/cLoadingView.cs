using UnityEngine;

/// <summary>
/// The loading view kept on the boot object; once hidden it stays hidden.
/// </summary>
public static class cLoadingView {
	public static void Hide() {
		NGUITools.SetActive(GameObject.Find("loading_view"), false);
	}
}
