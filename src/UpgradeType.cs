/// <summary>
/// The coin lab's tabs.
/// </summary>
public enum UpgradeType { coin, karma, special }
