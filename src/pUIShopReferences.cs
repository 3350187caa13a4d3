using UnityEngine;

/// <summary>
/// Shop links: the cells of each kind, the scrolling list and its tab titles, the bundles, the
/// balances and the free shop.
/// </summary>
public class pUIShopReferences : MonoBehaviour {
	public pShopTabRef[] coinsTabs;
	public pShopTabRef[] bucksTabs;
	public pShopTabRef[] potionsTabs;
	public pShopTabRef[] TokensTabs;
	public pShopTabRef[] goldBarsTabs;
	// Indexed by ShopCameraSnapTabs.
	public GameObject[] tabTitles;
	public UIDraggablePanel dragComp;
	public GameObject scrollUI;
	public GameObject scrollDetector;
	public GameObject bottomRightBound;
	public GameObject countsGroup;
	public GameObject banner20;
	public GameObject camera;
	public UISprite glow_right;
	public UISprite title;

	public UILabel lblCoins;
	public UILabel lblBucks;
	public UILabel lblTokens;
	public UILabel lblPotion;
	public UILabel lblGoldBars;

	/// <summary>
	/// The special bundle shows its two items' counts and images; the event bundle its fixed contents.
	/// </summary>
	public GameObject iBundle;
	public UILabel iBundleItemLbl2;
	public UILabel iBundleItemLbl3;
	public UISprite iBundleItemImg2;
	public UISprite iBundleItemImg3;
	public GameObject eBundle;
	public UILabel eBundleItemLblCoins;
	public UILabel eBundleItemLblBucks;
	public UILabel eBundleItemLblPotions;
	public UILabel eBundleItemLblTokens;
	public UILabel eBundleItemLblPrice;

	public GameObject offerWallUI;
	public GameObject freeShopDefaultBanner;
	public UILabel lblfreeShopCoins;
}
