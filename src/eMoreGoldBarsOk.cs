/*
 * While cSlot.isSpinning is false, closes the slot machine and opens the shop with the slot
 * machine as sender and close target. The shop opens on gold bars for type 0 and on bucks for type
 * 1; any other type does nothing.
 */
using UnityEngine;

public class eMoreGoldBarsOk : MonoBehaviour
{
	public int type;
	
	void OnClick()
	{
		if(!(cSlot.isSpinning))
		{
			if(type == 0)
			{
				cSlot.OnClose();
				cShop.SetCameraSnap(ShopCameraSnapTabs.snapGoldBar);
				cUI.redirectOnCloseUI = cUI.UI.slotMachine;
				cUI.sender = cUI.UI.slotMachine;
				cUI.SetUI(cUI.UI.shop);
			}
			else if(type == 1)
			{
				cSlot.OnClose();
				cShop.SetCameraSnap(ShopCameraSnapTabs.snapBucks);
				cUI.redirectOnCloseUI = cUI.UI.slotMachine;
				cUI.sender = cUI.UI.slotMachine;
				cUI.SetUI(cUI.UI.shop);
			}
		}
	}	
}
