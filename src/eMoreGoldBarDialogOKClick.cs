/*
 * On click, hides the gold bar dialog and opens the shop on its gold bar tab, with the slot
 * machine as sender and close target.
 */
using UnityEngine;

public class eMoreGoldBarDialogOKClick : MonoBehaviour
{
	void OnClick()
	{
		cSlot.HideMoreGoldBarDialog();
		cShop.SetCameraSnap(ShopCameraSnapTabs.snapGoldBar);
		cUI.redirectOnCloseUI = cUI.UI.slotMachine;
		cUI.sender = cUI.UI.slotMachine;
		cUI.SetUI(cUI.UI.shop);
	}
}
