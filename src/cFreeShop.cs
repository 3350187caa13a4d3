/// <summary>
/// The free shop's offers come from an ad network; without them the default banner shows.
/// </summary>
public static class cFreeShop {
	public static void OnOpen() {
		cShop.SetFreeShopDefaultBanner(true);
	}
}
