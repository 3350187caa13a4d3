/// <summary>
/// Adds to the player's balances; saving is left to the caller.
/// </summary>
public static class cData {
	public static int AddCoins(int amount) {
		return cMasterPrefs.Instance.Coins += amount;
	}

	public static void AddDollars(int amount) {
		cMasterPrefs.Instance.Dollars += amount;
	}

	public static void AddGoldbars(int amount) {
		cMasterPrefs.Instance.GoldBars += amount;
	}

	public static void AddPotions(int amount) {
		cMasterPrefs.Instance.InstantKarmaCount += amount;
	}

	public static void AddSpinTokens(int amount) {
		cMasterPrefs.Instance.SpinTokens += amount;
	}
}
