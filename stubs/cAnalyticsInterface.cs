// Stand-in for the analytics service: logs each event.
using UnityEngine;

public static class cAnalyticsInterface
{
	public static void BankOpen() { Debug.Log("analytics: BankOpen"); }
	public static void BankIAPTry(string pid) { Debug.Log("analytics: BankIAPTry " + pid); }
	public static void BankIAPFailed(string pid) { Debug.Log("analytics: BankIAPFailed " + pid); }
	public static void BankIAPCancel(string pid) { Debug.Log("analytics: BankIAPCancel " + pid); }
	public static void BankIAPSuccess(string pid, float price, int quantity) { Debug.Log("analytics: BankIAPSuccess " + pid + " " + price + " " + quantity); }
	public static void UserPaid() { Debug.Log("analytics: UserPaid"); }
	public static void QuestCellPurchaseTry(int cellId) { Debug.Log("analytics: QuestCellPurchaseTry " + cellId); }
}
