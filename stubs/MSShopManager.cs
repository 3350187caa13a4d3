// Stand-in for the store's billing plug-in: no store is reached, and every purchase answers unpaid.

public class MSShopTranResult
{
	public string productId;
	public int errorCode;
}

public static class MSShopManager
{
	public delegate void ShopEvent();
	public delegate void ShopTranEvent(MSShopTranResult result);

	public static ShopEvent networkUnavailableListeners;
	public static ShopEvent purchasesDisabledListeners;
	public static ShopEvent purchaseCanceledListeners;
	public static ShopTranEvent purchaseSuccessListeners;
	public static ShopTranEvent purchaseFailedListeners;

	public static void InitializeIOS(string[] productIds) { }
	public static void InitializeGoogle(string key) { }
	public static void InitializeAmazon(string[] productIds) { }
	public static void InitializeWP8() { }

	public static void StartPurchase(string pid)
	{
		purchaseFailedListeners?.Invoke(new MSShopTranResult { productId = pid, errorCode = 1 });
	}
}
