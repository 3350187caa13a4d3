/*
 * On click, calls cSlot.ShowPayTableDlg.
 */
using UnityEngine;

public class ePayTable : MonoBehaviour
{
	void OnClick()
	{
		cSlot.ShowPayTableDlg();
	}
}
