/*
 * Gathers the main menu's display widgets: currency and level labels, quest and upgrade progress,
 * notification badges, the social profile block and a set of banners. It only stores references;
 * the code that fills the labels or picks a banner reads them from here.
 */
using UnityEngine;

public class pMenuRefs : MonoBehaviour {
	public UILabel level;
	/// <summary>
	/// This is a UIFilledSprite, so level progress is shown by its fill amount rather than as text.
	/// </summary>
	public UIFilledSprite levelFill;
	public UILabel coins;
	public UILabel bucks;
	public UILabel spinTokens;
	public UILabel diamonds;
	public UILabel goldbars;
	public UILabel potions;
	public UILabel maxRegen;
	public UILabel offlineRegen;
	public UILabel xpToNextLevel;
	public UILabel currentQuestName;
	public UILabel currentQuestprogress;
	public UILabel upgradeProgress;
	public UISlider upgradeProgressBar;
	public GameObject userProfile;
	public GameObject shopBigSaleStrip;
	public GameObject shopSaleStrip;
	public GameObject spinStrip;
	public GameObject megaSpinStrip;
	
	public UILabel prizesCountLabel;
	
	/// <summary>
	/// Each notification object is paired with the label that shows its count.
	/// </summary>
	public GameObject spinTokenNotification;
	public UILabel spinTokenLabel;
	
	public GameObject questCellsNotification;
	public UILabel questCellsLabel;
	
	public GameObject upgradeReadyNotification;
	public UILabel upgradeReadyLabel;
	
	//Fb Data
	public GameObject fbTexture;
	public GameObject fbImg;
	public UILabel fbName;
	public GameObject fbConnectbtn;
	
	//banners
	public GameObject bannersBgStrips;
	
	public GameObject saveGameFoundBanner;
	public UILabel saveGameLevelLbl;

	public GameObject videoTutorialBanner;

	public GameObject saleBanner;
	public GameObject bigSaleBanner;

	public GameObject unlockCellsReadyBanner;
	public UILabel cardNameLbl;
	public UILabel cellsDescLbl;

	public GameObject upgradesReadyBanner;
	public UISprite upgradesReadyImg;
	public UILabel upgradesReadyName;

	public GameObject rateUsBanner;
	public GameObject likeOnFbBanner;
	public GameObject linkWithFbBanner;

	public GameObject defaultBannerBucks;
	public GameObject defaultBannerDiamonds;
	public GameObject defaultBannerCoins;
}
