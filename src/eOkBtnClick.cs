/*
 * On click, calls cSlot.HideDiamonddialog.
 */
using UnityEngine;

public class eOkBtnClick : MonoBehaviour
{
	void OnClick()
	{
		cSlot.HideDiamonddialog();
	}
}
