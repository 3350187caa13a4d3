/*
 * On click, hides the party bucks dialog and opens the shop on its bucks tab, with the slot
 * machine as sender and close target.
 */
using UnityEngine;

public class eMorePartyBucksDialogOKClick : MonoBehaviour
{
	void OnClick()
	{
		cSlot.HideMorePartyBucksDialog();
		cShop.SetCameraSnap(ShopCameraSnapTabs.snapBucks);
		cUI.redirectOnCloseUI = cUI.UI.slotMachine;
		cUI.sender = cUI.UI.slotMachine;
		cUI.SetUI(cUI.UI.shop);
	}
}
