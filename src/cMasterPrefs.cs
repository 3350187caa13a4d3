using System.IO;
using System.Xml.Serialization;
using UnityEngine;

/// <summary>
/// The player's saved state, kept in prefs.xml under Application.persistentDataPath; a new player
/// starts with the values below.
/// </summary>
public class cMasterPrefs {
	private static cMasterPrefs instance;

	public int Coins = 100;
	public int Dollars = 10;
	public int GoldBars = 20;
	public int SpinTokens = 5;
	public int InstantKarmaCount = 1;
	public int CurrentQuestCard = 1;
	// Cells unlocked on the current quest card.
	public int UnlockedQuestCells;
	public int TableId;
	public bool AfxSoundOn = true;
	public bool PaidUserEventSent;
	public bool ShouldShowEventRewardBtn;

	// Totals bought in the store: counts, and prices in whole dollars.
	public int IapCoinsCount;
	public int IapCoinsPrice;
	public int IapBucksCount;
	public int IapBucksPrice;
	public int IapTokenCount;
	public int IapTokenPrice;
	public int IapPotionsCount;
	public int IapPotionsPrice;
	public int IapGoldbarsCount;
	public int IapGoldbarsPrice;

	/// <summary>
	/// Loaded from disk on first use; set to null to load again on the next.
	/// </summary>
	public static cMasterPrefs Instance {
		get {
			if (instance == null) {
				if (File.Exists(FilePath())) {
					using (FileStream file = File.OpenRead(FilePath())) {
						instance = (cMasterPrefs)new XmlSerializer(typeof(cMasterPrefs)).Deserialize(file);
					}
				} else {
					instance = new cMasterPrefs();
				}
			}
			return instance;
		}
		set { instance = value; }
	}

	public void WriteToDisk() {
		Directory.CreateDirectory(Application.persistentDataPath);
		using (FileStream file = File.Create(FilePath())) {
			new XmlSerializer(typeof(cMasterPrefs)).Serialize(file, this);
		}
	}

	private static string FilePath() {
		return Path.Combine(Application.persistentDataPath, "prefs.xml");
	}
}
