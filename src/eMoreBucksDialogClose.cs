/*
 * On click, calls cSlot.HideMorePartyBucksDialog.
 */
using UnityEngine;

public class eMoreBucksDialogClose : MonoBehaviour
{
	void OnClick()
	{
		cSlot.HideMorePartyBucksDialog();
	}
}
