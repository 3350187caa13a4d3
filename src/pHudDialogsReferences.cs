using UnityEngine;

/// <summary>
/// The purchase dialogs shown over every screen, with the blocker behind them and the waiter shown
/// while the store answers.
/// </summary>
public class pHudDialogsReferences : MonoBehaviour {
	public GameObject blocker;
	public GameObject waiter;
	public GameObject networkDialog;
	public GameObject enableIOSPaymentsDialog;
	public GameObject errorDialog;
	public GameObject googleLoginErrorDialog;
	public GameObject karmaBuyBtn;
}
