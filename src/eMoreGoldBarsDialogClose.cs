/*
 * On click, calls cSlot.HideMoreGoldBarDialog.
 */
using UnityEngine;

public class eMoreGoldBarsDialogClose : MonoBehaviour
{
	void OnClick()
	{
		cSlot.HideMoreGoldBarDialog();
	}	
}
