/// <summary>
/// Game-wide settings and the state that screens hand to each other.
/// </summary>
public static class gSimulation {
	public enum Platform { IOS, Google, Amazon, WP8 }

	// The product ids are the Google Play ones.
	public static Platform platform = Platform.Google;
	// The store key is no part of the code.
	public static string googleKey = "";
	public static mBundleItems[] bundleItemsInBuyQueue;
	public static float coinFloatSpeedY = 0.05f;

	public static int currentQuestIsland;
	public static int currentTier;
	public static int previousTier;

	public static bool isMenuOpened;
	public static bool isMenuRedirected;
	public static bool isRedirectedToQuest;
}
