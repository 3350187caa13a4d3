/*
 * On click, unless cSlot is spinning, closes the slot machine and shows the main menu.
 */
using UnityEngine;

public class eSlotCloseClicked : MonoBehaviour
{
	public void OnClick()
	{
		if(!(cSlot.isSpinning))
		{
			cSlot.OnClose();
			cUI.SetUI(cUI.UI.mainMenu);
		}
	}
}
