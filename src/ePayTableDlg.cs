/*
 * Shows and hides the pay table dialog with one reused position tween: it slides in from x 690 to
 * -5 and out from 0 to -690. A touch blocker stays active while the dialog is up. Hiding switches
 * off both objects 0.3 s later through Invoke. Showing cancels any pending hide, so a quick reopen
 * isn't switched off partway through.
 */
using UnityEngine;

public class ePayTableDlg : MonoBehaviour
{
	public TweenPosition payTableAnimTween;
	public GameObject payTableDlg;
	public GameObject touchBlocker;
	
	public void ShowPayTableDlg()
    {
		CancelInvoke("HideDlg");
		
		touchBlocker.SetActive(true);
		payTableDlg.SetActive(true);
		
		payTableAnimTween.from = new Vector3(690, 0, 0);
		payTableAnimTween.to = new Vector3(-5, 0, 0);
		
		payTableAnimTween.Reset();
		payTableAnimTween.enabled = true;
	}
	
	public void HidePayTableDlg()
    {
		Invoke("HideDlg", 0.3f);
		payTableAnimTween.from = new Vector3(0, 0, 0);
		payTableAnimTween.to = new Vector3(-690, 0, 0);
		
		payTableAnimTween.Reset();
		payTableAnimTween.enabled = true;
	}
	
	void HideDlg()
    {
		touchBlocker.SetActive(false);
		payTableDlg.SetActive(false);
	}
}
