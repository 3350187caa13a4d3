/*
 * On click, calls cSlot.HidePayTableDlg.
 */
using UnityEngine;

public class ePayTableDlgOk : MonoBehaviour
{
	void OnClick()
	{
		cSlot.HidePayTableDlg();
	}
}
