/*
 * On click, calls cWheel.HideDiamondDialog.
 */
using UnityEngine;

public class eOkWheelBtnClick : MonoBehaviour
{
	void OnClick()
	{
		cWheel.HideDiamondDialog();
	}
}
