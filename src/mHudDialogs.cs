public class mHudDialogs {
	/// <summary>
	/// The purchase dialogs of the HUD; none while no dialog is shown.
	/// </summary>
	public enum DialogId { none, network, enableIOSPayments, error, googleLoginError }
}
