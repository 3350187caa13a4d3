/*
 * Marks a menu tab with its TabType and holds widgets for the prize, quest, lab and shop variants;
 * a given tab may use only some of them.
 */
using UnityEngine;

public class pMenuTabRefs : MonoBehaviour {
	public TabType type;
	
	//prize stuff
	public UISprite[] images = new UISprite[3];
	public UILabel[] prizeCounts = new UILabel[3];
	public GameObject[] levelStars1 = new GameObject[3];
	public GameObject[] levelStars2 = new GameObject[3];
	public GameObject[] levelStars3 = new GameObject[3];
	
	//quest stuff
	public UILabel questStats;
	public UILabel questName;
	public UILabel questReadyToUnlockCells;
	public UILabel questVisitBaseCamp;
	
	//lab stuff
	public GameObject sale;
	
	//shop stuff
	public GameObject bigSale;
	
	
	/// <summary>
	/// Unity stores this enum as its integer, so reordering the values changes the meaning of saved
	/// tabs.
	/// </summary>
	public enum TabType {
		tables,
		quests,
		prizes,
		lab,
		shop
	}
}
