/// <summary>
/// Indexes of the shop's tab titles to snap the list to; none leaves the list where it is.
/// </summary>
public enum ShopCameraSnapTabs { none = -1, snapCoins, snapBucks, snapTokens, snapPotions, snapGoldBar }
