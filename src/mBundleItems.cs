/// <summary>
/// One item of the special bundle and how many of it the bundle gives.
/// </summary>
public class mBundleItems {
	public enum ItemType { none, bucks, goldBars, potion, spinToken }

	public ItemType itemType;
	public int value;
}
