/// <summary>
/// The coin lab: the tab and the upgrade it opens on.
/// </summary>
public static class cCoinLab {
	public static UpgradeType tab;
	public static int id;

	public static void SetTabToOpen(UpgradeType tab_, int id_) {
		tab = tab_;
		id = id_;
	}
}
