/*
 * Shows one purchase dialog at a time over a blocker and records it in currentDialogId, so
 * CloseDialog can hide the same dialog later and reset the id to none. Showing a dialog also hides
 * the waiter. Every call looks up the references object by name again.
 */
using UnityEngine;

/// <summary>
/// The purchase dialogs: one at a time, over a blocker; showing one hides the waiter.
/// </summary>
public static class cHudDialogs {
	public static mHudDialogs.DialogId currentDialogId = mHudDialogs.DialogId.none;

	public static void EnableWaiter() {
		NGUITools.SetActive(Refs().waiter, true);
	}

	public static void DisableWaiter() {
		NGUITools.SetActive(Refs().waiter, false);
	}

	public static void ShowNetworkDialog() {
		Show(mHudDialogs.DialogId.network);
	}

	public static void ShowEnableIOSPaymentsDialog() {
		Show(mHudDialogs.DialogId.enableIOSPayments);
	}

	public static void ShowErrorDialog() {
		Show(mHudDialogs.DialogId.error);
	}

	public static void ShowGoogleLoginError() {
		Show(mHudDialogs.DialogId.googleLoginError);
	}

	public static void CloseDialog() {
		// With no dialog open, the id is none, Dialog gives null, and the call still hides the
		// blocker.
		NGUITools.SetActive(Dialog(currentDialogId), false);
		NGUITools.SetActive(Refs().blocker, false);
		currentDialogId = mHudDialogs.DialogId.none;
	}

	public static void ClosePurchaseDialog() {
		CloseDialog();
	}

	// The buy button of the karma dialog is offered only when no potion is left.
	public static void UpdateKarmaDlgBuyBtn() {
		NGUITools.SetActive(Refs().karmaBuyBtn, cMasterPrefs.Instance.InstantKarmaCount == 0);
	}

	/// <summary>
	/// The waiter is hidden first, then the blocker goes up behind the dialog, and the id is
	/// recorded last for CloseDialog.
	/// </summary>
	private static void Show(mHudDialogs.DialogId id) {
		NGUITools.SetActive(Refs().waiter, false);
		NGUITools.SetActive(Refs().blocker, true);
		NGUITools.SetActive(Dialog(id), true);
		currentDialogId = id;
	}

	/// <summary>
	/// Each DialogId except none has a case, so none gives null.
	/// </summary>
	private static GameObject Dialog(mHudDialogs.DialogId id) {
		switch (id) {
			case mHudDialogs.DialogId.network: return Refs().networkDialog;
			case mHudDialogs.DialogId.enableIOSPayments: return Refs().enableIOSPaymentsDialog;
			case mHudDialogs.DialogId.error: return Refs().errorDialog;
			case mHudDialogs.DialogId.googleLoginError: return Refs().googleLoginErrorDialog;
		}
		return null;
	}

	/// <summary>
	/// GameObject.Find looks only at active objects, so the references object must be active in a
	/// loaded scene for any call here to work.
	/// </summary>
	private static pHudDialogsReferences Refs() {
		return GameObject.Find("hud_dialogs_references").GetComponent<pHudDialogsReferences>();
	}
}
