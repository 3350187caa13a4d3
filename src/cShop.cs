/*
 * Runs the game's in-app store and lays out its shop screen. Initialize starts the platform store
 * with the product ids and subscribes the result callbacks. A Buy method calls Purchase, which
 * records the id and price and starts the store purchase. PurchaseComplete matches the returned id
 * to the goods to grant, adds them to the player's totals, saves them and reports the sale. OnOpen
 * takes the screen's references and sets sale flags, bundles and scroll layout from them. Most UI
 * methods use the shared static refs without a null check, so they need OnOpen to have run and
 * OnClose, which clears refs, not yet.
 */
using System;
using P31RestKit;
using UnityEngine;
using DebugUtility;



public static  class cShop {
	#region VARS
	/// <summary>
	/// Set by Purchase and read by the failed and canceled callbacks for analytics. Only one
	/// purchase is tracked at a time, so a second Purchase before the first returns overwrites it.
	/// </summary>
	private static string currentPid = string.Empty;

	/// <summary>
	/// The price passed to Purchase. It is reported to analytics on success and is never read back
	/// from the store result.
	/// </summary>
	public static float  currentItemPrice = 0f;
	/// <summary>
	/// Set by OnOpen and cleared by OnClose. RefreshLabels and SnapCameraToTab check it for null;
	/// most other UI methods use it directly.
	/// </summary>
	public static pUIShopReferences refs = null;
	/// <summary>
	/// When true at OnOpen, the free-shop view is shown instead of bundles. Initialize and OnClose
	/// reset it.
	/// </summary>
	public static bool isFreeShopRedirect = false;
	public static bool isFreeShopOpen = false;

	/// <summary>
	/// Stock thresholds: row j is the pass in GetBundleType, column i is the item, in the order
	/// potion, bucks, spin token, gold bars. An item qualifies when the player's count is at or
	/// below it. Row 1 is the looser second pass, e.g. bucks 10 then 100.
	/// </summary>
	public static int [,] itemsCheckValueLst = new int[,]{{0, 10, 0, 30}, {5, 100, 5, 200}};
	/// <summary>
	/// Quantity offered in the individual bundle for each item, in the same column order: 3
	/// potions, 15 bucks, 8 tokens, 30 gold bars.
	/// </summary>
	public static int [] itemsValueLst = new int[]{3, 15, 8, 30};
	/// <summary>
	/// Chosen by SetBundlesData or BuyIBundle and read by AdjustScrollAndPrices to pick the scroll
	/// layout.
	/// </summary>
	public static bool isBundleEnabled = false;
	/// <summary>
	/// Last result of GetBundleType. It fills the individual bundle's labels and is copied by
	/// BuyIBundle.
	/// </summary>
	public static mBundleItems [] bundleItems = null;
	/// <summary>
	/// Pending tab to snap to. It is cast to an int and used as an index into refs.tabTitles, and
	/// it is reset to none once a snap runs.
	/// </summary>
	private static ShopCameraSnapTabs shopCameraSnap = ShopCameraSnapTabs.none;
	/// <summary>
	/// Written as a side effect of GetItemNamesFromUI and read right after that call by
	/// PurchaseCompletIBundle, so the two calls must stay in that order.
	/// </summary>
	private static int quantityFromUI = 0;



	/// <summary>
	/// Passed to the iOS and Amazon store setup; Google setup takes a key instead. The same strings
	/// are matched literally in PurchaseComplete and the Buy methods, so any id change must be made
	/// in all three places. The Buy methods pick the d20 id when isSale is true and the d0 id
	/// otherwise.
	/// </summary>
	public static string[] productIds = new string[] {
		"com.lorrevex.zombie.dozer.coin.monster.gp.coins_d0_v50",
		"com.lorrevex.zombie.dozer.coin.monster.gp.coins_d0_v300",
		"com.lorrevex.zombie.dozer.coin.monster.gp.coins_d0_v650",
		"com.lorrevex.zombie.dozer.coin.monster.gp.coins_d0_v1500",
		"com.lorrevex.zombie.dozer.coin.monster.gp.coins_d0_v4000",
		"com.lorrevex.zombie.dozer.coin.monster.gp.coins_d20_v50",
		"com.lorrevex.zombie.dozer.coin.monster.gp.coins_d20_v300",
		"com.lorrevex.zombie.dozer.coin.monster.gp.coins_d20_v650",
		"com.lorrevex.zombie.dozer.coin.monster.gp.coins_d20_v1500",
		"com.lorrevex.zombie.dozer.coin.monster.gp.coins_d20_v4000",
		"com.lorrevex.zombie.dozer.coin.monster.gp.partybucks_d0_v1000",
		"com.lorrevex.zombie.dozer.coin.monster.gp.partybucks_d0_v30",
		"com.lorrevex.zombie.dozer.coin.monster.gp.partybucks_d0_v150",
		"com.lorrevex.zombie.dozer.coin.monster.gp.partybucks_d20_v1000",
		"com.lorrevex.zombie.dozer.coin.monster.gp.partybucks_d20_v30",
		"com.lorrevex.zombie.dozer.coin.monster.gp.partybucks_d20_v150",
		"com.lorrevex.zombie.dozer.coin.monster.gp.spintokens_d0_v200",
		"com.lorrevex.zombie.dozer.coin.monster.gp.spintokens_d0_v15",
		"com.lorrevex.zombie.dozer.coin.monster.gp.spintokens_d0_v33",
		"com.lorrevex.zombie.dozer.coin.monster.gp.spintokens_d20_v200",
		"com.lorrevex.zombie.dozer.coin.monster.gp.spintokens_d20_v15",
		"com.lorrevex.zombie.dozer.coin.monster.gp.spintokens_d20_v33",
		"com.lorrevex.zombie.dozer.coin.monster.gp.bronzekey_d0_v1",
		"com.lorrevex.zombie.dozer.coin.monster.gp.potions_d0_v1",
		"com.lorrevex.zombie.dozer.coin.monster.gp.potions_d0_v6",
		"com.lorrevex.zombie.dozer.coin.monster.gp.potions_d20_v6",
		"com.lorrevex.zombie.dozer.coin.monster.gp.potions_d0_v20",
		"com.lorrevex.zombie.dozer.coin.monster.gp.potions_d20_v20",
		"com.lorrevex.zombie.dozer.coin.monster.gp.gbars_d0_v200",
		"com.lorrevex.zombie.dozer.coin.monster.gp.gbars_d20_v200",
		"com.lorrevex.zombie.dozer.coin.monster.gp.gbars_d0_v1000",
		"com.lorrevex.zombie.dozer.coin.monster.gp.gbars_d20_v1000",
		"com.lorrevex.zombie.dozer.coin.monster.gp.gbars_d0_v6000",
		"com.lorrevex.zombie.dozer.coin.monster.gp.gbars_d20_v6000",
		"com.lorrevex.zombie.dozer.coin.monster.gp.ibundle",
		"com.lorrevex.zombie.dozer.coin.monster.gp.ebundle",
		"com.lorrevex.zombie.dozer.coin.monster.gp.bbundle"
		
	};

	#endregion
		
	#region GenericCalls
	/// <summary>
	/// Only the IOS, Google, Amazon and WP8 platforms start a store here. The listeners are
	/// attached on every platform.
	/// </summary>
	public static void Initialize()
	{
		if (gSimulation.platform == gSimulation.Platform.IOS)
		{
			MSShopManager.InitializeIOS(productIds);
		}
		else if (gSimulation.platform == gSimulation.Platform.Google)
		{
			MSShopManager.InitializeGoogle(gSimulation.googleKey);
		}
		else if (gSimulation.platform == gSimulation.Platform.Amazon)
		{
			MSShopManager.InitializeAmazon(productIds);
		}
		else if (gSimulation.platform == gSimulation.Platform.WP8)
		{
			MSShopManager.InitializeWP8();
		}

		// Each call adds another subscription, so calling Initialize twice would run every
		// callback twice per store event.
		MSShopManager.networkUnavailableListeners += NetworkUnavailable;
		MSShopManager.purchasesDisabledListeners += PurchasesDisabled;
		MSShopManager.purchaseSuccessListeners += PurchaseComplete;
		MSShopManager.purchaseFailedListeners += PurchaseFailed;
		MSShopManager.purchaseCanceledListeners += PurchaseCanceled;
		isFreeShopRedirect = false;
	}

	public static void OnOpen (GameObject activeKit)
		
	{
			
		// Every later step reads refs, so it must be found first. FindChild returns null if the
		// child is missing, and GetComponent on it would then throw.
		refs = activeKit.transform.FindChild("UIShopReferences").GetComponent<pUIShopReferences>();

		UpdateTabTitlesTextures();

		RefreshLabels();

		Resources.UnloadUnusedAssets();
		cLoadingView.Hide();
		cAnalyticsInterface.BankOpen();

		// The free-shop branch skips SetBundlesData, so AdjustScrollAndPrices below uses whatever
		// isBundleEnabled was left from earlier.
		if(isFreeShopRedirect == true)
		{
			ShowFreeShopUI();
			isFreeShopOpen = true;
		}
		else
		{
			SetBundlesData();
			isFreeShopOpen = false;
		}


		// Must follow the bundle step, since that step decides isBundleEnabled.
		AdjustScrollAndPrices();

		if(shopCameraSnap != ShopCameraSnapTabs.none)
		{
			SnapCameraToTab();
		}

		// SetSale must run before UpdateTabsUI, which reads the isSaleEnabled flags it sets.
		SetSale();

		UpdateTabsUI();

	}

	/// <summary>
	/// Only sets sale flags, never clears them, and only on weekends or during an event sale. A
	/// player without PaidUserEventSent, which PurchaseComplete sets on the first completed
	/// purchase, gets the upper half of each tab array marked. For 10 coin tabs that is indices 5
	/// to 9.
	/// </summary>
	public static void SetSale()
	{
		if(IsWeekend || cEventsManager.IsEventSaleValid())
		{
			if(!cMasterPrefs.Instance.PaidUserEventSent)
			{
				for(int i = refs.coinsTabs.Length/2; i < refs.coinsTabs.Length;i++ )
				{
					refs.coinsTabs[i].isSaleEnabled = true;
					refs.coinsTabs[i].buyBtnValues.isSale = true;
				}
				
				for(int i = refs.bucksTabs.Length/2; i < refs.bucksTabs.Length;i++ )
				{
					refs.bucksTabs[i].isSaleEnabled = true;
					refs.bucksTabs[i].buyBtnValues.isSale = true;
				}
				
				for(int i = refs.potionsTabs.Length/2; i < refs.potionsTabs.Length;i++ )
				{
					refs.potionsTabs[i].isSaleEnabled = true;
					refs.potionsTabs[i].buyBtnValues.isSale = true;
				}
				
				for(int i = refs.TokensTabs.Length/2; i < refs.TokensTabs.Length;i++ )
				{
					refs.TokensTabs[i].isSaleEnabled = true;
					refs.TokensTabs[i].buyBtnValues.isSale = true;
				}
				
				for(int i = refs.goldBarsTabs.Length/2; i < refs.goldBarsTabs.Length;i++ )
				{
					refs.goldBarsTabs[i].isSaleEnabled = true;
					refs.goldBarsTabs[i].buyBtnValues.isSale = true;
				}
			}
			else
			{
				// Length/2 is integer division before CeilToInt, so odd lengths round down: 5 tabs
				// give 2 and indices 0 to 1. For 10 coin tabs this marks 0 to 4. The bucks, tokens
				// and gold-bar loops use <= and so also include index Length/2.
				for(int i = 0; i < Mathf.CeilToInt(refs.coinsTabs.Length/2); i++ )
				{
					refs.coinsTabs[i].isSaleEnabled = true;
					refs.coinsTabs[i].buyBtnValues.isSale = true;
				}
				
				for(int i = 0; i <= Mathf.CeilToInt(refs.bucksTabs.Length/2); i++ )
				{
					refs.bucksTabs[i].isSaleEnabled = true;
					refs.bucksTabs[i].buyBtnValues.isSale = true;
				}
				
				for(int i = 0; i < Mathf.CeilToInt(refs.potionsTabs.Length/2); i++ )
				{
					refs.potionsTabs[i].isSaleEnabled = true;
					refs.potionsTabs[i].buyBtnValues.isSale = true;
				}
				
				for(int i = 0; i <= Mathf.CeilToInt(refs.TokensTabs.Length/2); i++ )
				{
					refs.TokensTabs[i].isSaleEnabled = true;
					refs.TokensTabs[i].buyBtnValues.isSale = true;
				}
				
				for(int i = 0; i <= Mathf.CeilToInt(refs.goldBarsTabs.Length/2); i++ )
				{
					refs.goldBarsTabs[i].isSaleEnabled = true;
					refs.goldBarsTabs[i].buyBtnValues.isSale = true;
				}
			}

		}
	}


	/// <summary>
	/// Only stores the tab. The snap happens on the next OnOpen or an explicit SnapCameraToTab.
	/// </summary>
	public static void SetCameraSnap(ShopCameraSnapTabs snap_)
	{
		shopCameraSnap = snap_;
	}

	/// <summary>
	/// Returns early unless the shop is active, refs and its parts exist and the index lies within
	/// tabTitles. The reset to none happens only after all these checks pass.
	/// </summary>
	public static void SnapCameraToTab()
	{
		if (cUI.activeId != cUI.UI.shop) return;
		if (refs == null || refs.tabTitles == null || refs.dragComp == null) return;
		int index = (int)shopCameraSnap;
		if (index < 0 || index >= refs.tabTitles.Length) return;

		Vector3 dragPos = refs.dragComp.gameObject.transform.position;
		float extraOffset = -0.6f;
		// Target y is the tab title's world y minus 0.6, keeping x and z of the drag object.
		float calcY = refs.tabTitles[index].transform.position.y + extraOffset;
		Vector3 newPos = new Vector3(dragPos.x, calcY, dragPos.z);

		// Springs the drag object toward the target with strength 2. ignoreTimeScale keeps it
		// moving while the game is paused, and worldSpace makes newPos a world position.
		SpringPosition sp = SpringPosition.Begin(refs.dragComp.gameObject, newPos, 2.0f);
		sp.ignoreTimeScale = true;
		sp.worldSpace = true;      
		shopCameraSnap = ShopCameraSnapTabs.none;

	}

	/// <summary>
	/// Writes each tab's shown price and "% Extra" label. A sale tab's price drops by 20%: 9.99
	/// becomes 7.992, shown as "$7.99". The extra is measured against a base of a fixed rate per
	/// whole dollar: 50 coins, 5 bucks, 3 tokens, 1 potion or 30 gold bars.
	/// </summary>
	private static void UpdateTabsUI()
	{
		int i;

		for(i = 0;  i < refs.coinsTabs.Length; i++)
		{
			float price = refs.coinsTabs[i].price;	 
			NGUITools.SetActive(refs.coinsTabs[i].cutPrice, false);

			if(refs.coinsTabs[i].isSaleEnabled)
			{	
				price -= (price/100.0f) * 20;
				NGUITools.SetActive(refs.coinsTabs[i].cutPrice, true);
			}
			
			NGUITools.SetActive(refs.coinsTabs[i].saleBanner, refs.coinsTabs[i].isSaleEnabled);	
			refs.coinsTabs[i].priceLbl.text = "$" + price.ToString("F2");				
			
			// Base for coins: 50 per dollar of the rounded-up shown price. For 650 coins at 9.99
			// the base is 500. On sale at 7.992 it is 400.
			int coin_price = (int)(50 * Mathf.Ceil(price));

			// The float cast avoids integer division. For 650 coins at 9.99, (650-500)/500*100
			// gives 30. On sale it is 62.5, truncated to "62% Extra" below. The result is negative
			// if the quantity is under the base.
			float extraCoin = (float)(refs.coinsTabs[i].Qunatity - coin_price)/coin_price * 100f;

			refs.coinsTabs[i].percentageExtraLabel.text = ((int)extraCoin).ToString() + "% Extra";
		
		}
		
		for(i = 0; i < refs.bucksTabs.Length; i++)
		{
			float price = refs.bucksTabs[i].price;	 
			NGUITools.SetActive(refs.bucksTabs[i].cutPrice, false);
			
			if(refs.bucksTabs[i].isSaleEnabled)
			{	
				price -= (price/100.0f) * 20;
				NGUITools.SetActive(refs.bucksTabs[i].cutPrice, true);
			}
			
			NGUITools.SetActive(refs.bucksTabs[i].saleBanner, refs.bucksTabs[i].isSaleEnabled);	
			refs.bucksTabs[i].priceLbl.text = "$" + price.ToString("F2");	
			
			// Bucks base: 5 per dollar, e.g. 19.99 gives 100.
			int coin_price = (int)(5 * Mathf.Ceil(price));
			float extraCoin = (float)(refs.bucksTabs[i].Qunatity - coin_price)/coin_price * 100f;
			
			refs.bucksTabs[i].percentageExtraLabel.text = ((int)extraCoin).ToString() + "% Extra";
			
		}
		
		for(i = 0; i < refs.TokensTabs.Length; i++)
		{
			float price = refs.TokensTabs[i].price;	 
			NGUITools.SetActive(refs.TokensTabs[i].cutPrice, false);
			
			if(refs.TokensTabs[i].isSaleEnabled)
			{	
				price -= (price/100.0f) * 20;
				NGUITools.SetActive(refs.TokensTabs[i].cutPrice, true);
			}
			
			NGUITools.SetActive(refs.TokensTabs[i].saleBanner, refs.TokensTabs[i].isSaleEnabled);	
			refs.TokensTabs[i].priceLbl.text = "$" + price.ToString("F2");	
			
			// Tokens base: 3 per dollar.
			int coin_price = (int)(3 * Mathf.Ceil(price));
			float extraCoin = (float)(refs.TokensTabs[i].Qunatity - coin_price)/coin_price * 100f;
			
			refs.TokensTabs[i].percentageExtraLabel.text = ((int)extraCoin).ToString() + "% Extra";
			
		}
		
		
		for(i = 0; i < refs.potionsTabs.Length; i++)
		{
			float price = refs.potionsTabs[i].price;	 
			NGUITools.SetActive(refs.potionsTabs[i].cutPrice, false);
			
			if(refs.potionsTabs[i].isSaleEnabled)
			{	
				price -= (price/100.0f) * 20;
				NGUITools.SetActive(refs.potionsTabs[i].cutPrice, true);
			}
			
			NGUITools.SetActive(refs.potionsTabs[i].saleBanner, refs.potionsTabs[i].isSaleEnabled);	
			refs.potionsTabs[i].priceLbl.text = "$" + price.ToString("F2");					
			
			// Potions base: 1 per dollar.
			int coin_price = (int)(1 * Mathf.Ceil(price));
			float extraCoin = (float)(refs.potionsTabs[i].Qunatity - coin_price)/coin_price * 100f;
			
			refs.potionsTabs[i].percentageExtraLabel.text = ((int)extraCoin).ToString() + "% Extra";
			
		}
		
		
		for(i = 0; i < refs.goldBarsTabs.Length; i++)
		{
			float price = refs.goldBarsTabs[i].price;	 
			NGUITools.SetActive(refs.goldBarsTabs[i].cutPrice, false);
			
			if(refs.goldBarsTabs[i].isSaleEnabled)
			{	
				price -= (price/100.0f) * 20;
				NGUITools.SetActive(refs.goldBarsTabs[i].cutPrice, true);
			}
			
			NGUITools.SetActive(refs.goldBarsTabs[i].saleBanner, refs.goldBarsTabs[i].isSaleEnabled);	
			refs.goldBarsTabs[i].priceLbl.text = "$" + price.ToString("F2");	
			

			// Gold bars base: 30 per dollar, e.g. 4.99 gives 150.
			int coin_price = (int)(30 * Mathf.Ceil(price));
			float extraCoin = (float)(refs.goldBarsTabs[i].Qunatity - coin_price)/coin_price * 100f;

			refs.goldBarsTabs[i].percentageExtraLabel.text = ((int)extraCoin).ToString() + "% Extra";
			
		}
	}
	
	private static void UpdateTabTitlesTextures()
	{
		string top_title_texture = string.Empty;
		string back_button = string.Empty;
		switch (cMasterPrefs.Instance.TableId)
		{		
		
			// Table 0 returns before tabTitles is touched.
			case 0 :
				return;
			case 1 :
				top_title_texture = "j_main_title_all_four_tabs_bg";
				back_button = "back_button_jungle";
				break;
		}
		
		foreach(GameObject obj in refs.tabTitles)
		{
		}
		
	}

	/// <summary>
	/// On weekends or event sales it shows the fixed event bundle. Its labels of 300, 30, 6 and 15
	/// at $9.99 match what PurchaseCompletEBundle grants. This branch neither recomputes
	/// bundleItems nor changes the individual bundle's visibility. Otherwise it builds the
	/// individual bundle from GetBundleType, or hides both bundles when none qualifies.
	/// </summary>
	public static void SetBundlesData()
	{
		if(IsWeekend || cEventsManager.IsEventSaleValid())
		{
			isBundleEnabled = true;
			refs.eBundleItemLblCoins.text = 300 + "";
			refs.eBundleItemLblBucks.text = 30 + "";
			refs.eBundleItemLblPotions.text = 6 + "";
			refs.eBundleItemLblTokens.text = 15 +"";
			refs.eBundleItemLblPrice.text = "$" + 9.99f.ToString("F2");				
			NGUITools.SetActive(refs.eBundle, true);
		}
		else
		{	
			bundleItems = GetBundleType();
			// GetBundleType returns either null or two filled items. The extra checks also cover a
			// bundleItems array set elsewhere.
			if(bundleItems != null && bundleItems.Length >= 2 && bundleItems[0] != null && bundleItems[1] != null)
			{
				isBundleEnabled = true;
				//Bug Fix # 15975
				NGUITools.SetActive(refs.iBundle, refs.scrollUI.activeSelf);
				refs.iBundleItemLbl2.text = bundleItems[0].value.ToString();
				refs.iBundleItemLbl3.text = bundleItems[1].value.ToString();
				
				string imgName = string.Empty; 
				// These sprite names are mapped back to item types by GetItemNamesFromUI, so the
				// two lists must match. imgName is declared outside the loop, so a type outside
				// the four keeps the previous pass's name.
				for(int i = 0; i < 2; ++i)
				{
					if(bundleItems[i].itemType == mBundleItems.ItemType.bucks)
					{
						imgName = "bottom_buck_icon";
					}
					else if(bundleItems[i].itemType == mBundleItems.ItemType.goldBars)
					{
						imgName = "goldbar_bottom";
					}
					else if(bundleItems[i].itemType == mBundleItems.ItemType.potion)
					{
						imgName = "potion_bottom";
					}
					else if(bundleItems[i].itemType == mBundleItems.ItemType.spinToken)
					{
						imgName = "bottom_token_icon";
					}
					
					if(i == 0)
					{
						refs.iBundleItemImg2.spriteName = imgName;
					}
					else
					{
						refs.iBundleItemImg3.spriteName = imgName;
					}
				}
				
				refs.iBundleItemImg2.MakePixelPerfect();
				refs.iBundleItemImg3.MakePixelPerfect();
			}
			else
			{
				isBundleEnabled = false;
				NGUITools.SetActive(refs.iBundle, false);
				NGUITools.SetActive(refs.eBundle, false);
			}
			
		}
	}


	/// <summary>
	/// The price and id are stored before StartPurchase because the callbacks read them. Only the
	/// id goes to the store; the price is used only for analytics. PurchaseComplete and
	/// PurchaseCanceled hide the waiter shown here.
	/// </summary>
	public static void Purchase(string pid, float price)
	{		
		currentItemPrice = price;
		cAnalyticsInterface.BankIAPTry (pid);
		
		currentPid = pid;

		cHudDialogs.EnableWaiter ();
		MSShopManager.StartPurchase(pid);
	}
	#endregion
		
	#region CallBacks

	public static void NetworkUnavailable() {
		cHudDialogs.ShowNetworkDialog();
	}
	
	public static void PurchasesDisabled() {
		// Only iOS shows a dialog; other platforms ignore this event.
		if (gSimulation.platform == gSimulation.Platform.IOS) {
			cHudDialogs.ShowEnableIOSPaymentsDialog();
		}
	}

	public static void PurchaseFailed(MSShopTranResult result)
	{		
		cAnalyticsInterface.BankIAPFailed(currentPid);
		// Error code 3 gets the Google login dialog; every other code gets the generic error
		// dialog.
		if(result.errorCode == 3)
		{
			cHudDialogs.ShowGoogleLoginError ();
		}
		else
		{
			cHudDialogs.ShowErrorDialog ();
		}
	}       	  
	public static void PurchaseCanceled()
	{           
		cAnalyticsInterface.BankIAPCancel(currentPid);
		cHudDialogs.DisableWaiter();
	}
	/// <summary>
	/// The whole grant runs inside try. An exception skips every later step, including WriteToDisk,
	/// and its message, stack trace and the player's id and name are sent to the server. A null
	/// result is reported and returns before anything is granted.
	/// </summary>
	public static void PurchaseComplete(MSShopTranResult result)
	{           
		try
		{
			if(result == null)
			{
				
				string message = "MSShopTranResult object is null";
				
				Singleton<cServerController>.Instance.SendBadData(gConstants.ErrorCodes.InAppNullExceptionError, message);
				return;
			}

			//Added logic for event analytics
			if(!cMasterPrefs.Instance.PaidUserEventSent)
			{
				cAnalyticsInterface.UserPaid();
				cMasterPrefs.Instance.PaidUserEventSent = true;
			}

			//Analytics
			string pid = result.productId;
			cHudDialogs.DisableWaiter();			
			int quantity = 0;
			// The d0 and d20 ids of a pack grant the same goods. The price recorded is the ceiling
			// of the regular price whatever was paid, e.g. Ceiling(0.99) = 1.
			if(pid == "com.lorrevex.zombie.dozer.coin.monster.gp.coins_d0_v50" || pid == "com.lorrevex.zombie.dozer.coin.monster.gp.coins_d20_v50")
			{
				quantity = 50;
				cShop.AddCoins(50, (int)System.Math.Ceiling(0.99));
			}
			else if(pid == "com.lorrevex.zombie.dozer.coin.monster.gp.coins_d0_v300" || pid == "com.lorrevex.zombie.dozer.coin.monster.gp.coins_d20_v300")
			{
				quantity = 300;
				cShop.AddCoins(300, (int)System.Math.Ceiling(4.99));
			}
			else if(pid == "com.lorrevex.zombie.dozer.coin.monster.gp.coins_d0_v650" || pid == "com.lorrevex.zombie.dozer.coin.monster.gp.coins_d20_v650")
			{
				quantity = 650;
				cShop.AddCoins(650, (int)System.Math.Ceiling(9.99));
			}
			else if(pid == "com.lorrevex.zombie.dozer.coin.monster.gp.coins_d0_v1500" || pid == "com.lorrevex.zombie.dozer.coin.monster.gp.coins_d20_v1500")
			{
				quantity = 1500;
				cShop.AddCoins(1500, (int)System.Math.Ceiling(19.99));
			}
			else if(pid == "com.lorrevex.zombie.dozer.coin.monster.gp.coins_d0_v4000" || pid == "com.lorrevex.zombie.dozer.coin.monster.gp.coins_d20_v4000")
			{
				quantity = 4000;
				cShop.AddCoins(4000, (int)System.Math.Ceiling(49.99));
				// Bonus goods pass price 0, so they raise the player's IAP count totals but not
				// the price totals.
				cShop.AddPotions(5, 0);
				cShop.AddGoldBars(25, 0);
			}
			else if(pid == "com.lorrevex.zombie.dozer.coin.monster.gp.partybucks_d0_v1000" || pid == "com.lorrevex.zombie.dozer.coin.monster.gp.partybucks_d20_v1000")
			{
				quantity = 1000;
				cShop.AddBucks(1000, (int)System.Math.Ceiling(99.99));
				cShop.AddPotions(10, 0);
				cShop.AddCoins(250, 0);
			}
			else if(pid == "com.lorrevex.zombie.dozer.coin.monster.gp.partybucks_d0_v30" || pid == "com.lorrevex.zombie.dozer.coin.monster.gp.partybucks_d20_v30")
			{
				quantity = 30;
				cShop.AddBucks(30, (int)System.Math.Ceiling(4.99));
			}
			else if(pid == "com.lorrevex.zombie.dozer.coin.monster.gp.partybucks_d0_v150" || pid == "com.lorrevex.zombie.dozer.coin.monster.gp.partybucks_d20_v150")
			{
				quantity = 150;
				cShop.AddBucks(150, (int)System.Math.Ceiling(19.99));
			}
			else if(pid == "com.lorrevex.zombie.dozer.coin.monster.gp.spintokens_d0_v200" || pid == "com.lorrevex.zombie.dozer.coin.monster.gp.spintokens_d20_v200")
			{
				quantity = 200;
				cShop.AddTokens(200, (int)System.Math.Ceiling(19.99));
				cShop.AddPotions(5, 0);
				cShop.AddGoldBars(100, 0);
			}
			else if(pid == "com.lorrevex.zombie.dozer.coin.monster.gp.spintokens_d0_v15" || pid == "com.lorrevex.zombie.dozer.coin.monster.gp.spintokens_d20_v15")
			{
				quantity = 15;
				cShop.AddTokens(15, (int)System.Math.Ceiling(4.99));
			}
			else if(pid == "com.lorrevex.zombie.dozer.coin.monster.gp.spintokens_d0_v33" || pid == "com.lorrevex.zombie.dozer.coin.monster.gp.spintokens_d20_v33")
			{
				quantity = 33;
				cShop.AddTokens(33, (int)System.Math.Ceiling(9.99));
			}
			else if(pid == "com.lorrevex.zombie.dozer.coin.monster.gp.potions_d0_v1")
			{
				quantity = 1;
				cShop.AddPotions(1, (int)System.Math.Ceiling(0.99));
			}
			else if(pid == "com.lorrevex.zombie.dozer.coin.monster.gp.potions_d0_v6" || pid == "com.lorrevex.zombie.dozer.coin.monster.gp.potions_d20_v6")
			{
				quantity = 6;
				cShop.AddPotions(6,(int)System.Math.Ceiling(4.99));
			}
			else if(pid == "com.lorrevex.zombie.dozer.coin.monster.gp.potions_d0_v20" || pid == "com.lorrevex.zombie.dozer.coin.monster.gp.potions_d20_v20")
			{
				quantity = 20;
				cShop.AddPotions(20, (int)System.Math.Ceiling(12.99));
			}
			else if(pid == "com.lorrevex.zombie.dozer.coin.monster.gp.gbars_d0_v200" || pid == "com.lorrevex.zombie.dozer.coin.monster.gp.gbars_d20_v200")
			{
				quantity = 200;
				cShop.AddGoldBars(quantity, (int)System.Math.Ceiling(4.99));
			}
			else if(pid == "com.lorrevex.zombie.dozer.coin.monster.gp.gbars_d0_v1000" || pid == "com.lorrevex.zombie.dozer.coin.monster.gp.gbars_d20_v1000")
			{
				quantity = 1000;
				cShop.AddGoldBars(quantity, (int)System.Math.Ceiling(19.99));
			}
			else if(pid == "com.lorrevex.zombie.dozer.coin.monster.gp.gbars_d0_v6000" || pid == "com.lorrevex.zombie.dozer.coin.monster.gp.gbars_d20_v6000")
			{
				quantity = 6000;
				cShop.AddGoldBars(quantity, (int)System.Math.Ceiling(99.99));
				cShop.AddPotions(10, 0);
				cShop.AddTokens(5, 0);
			}
			else if(pid == "com.lorrevex.zombie.dozer.coin.monster.gp.bronzekey_d0_v1")
			{
				// The quest card index is read from prefs before RevealCell runs. quantity stays 0
				// for this key and for the bundles, so analytics gets 0 for them.
				cQuestCard.isCellPurchased = true;
				int cardIndex = cMasterPrefs.Instance.CurrentQuestCard;
				cQuestCard.RevealCell(cQuestCard.cardsTableId);
				cQuest.OpenCard(cardIndex);
			}
			else if(pid == "com.lorrevex.zombie.dozer.coin.monster.gp.ibundle")
			{
				//Special Bundle
				PurchaseCompletIBundle();
			}
			else if(pid == "com.lorrevex.zombie.dozer.coin.monster.gp.ebundle")
			{
				//Special Bundle
				PurchaseCompletEBundle();
			}
			else if(pid == "com.lorrevex.zombie.dozer.coin.monster.gp.bbundle")
			{
				//Special Bundle
				PurchaseCompletBBundle();
			}
			
			// Saved after every matched grant. An unmatched id grants nothing, but the save,
			// server report, analytics and sound still run.
			cMasterPrefs.Instance.WriteToDisk();
			
			Singleton<cServerController>.Instance.SetIAPData(pid);
			
			cAnalyticsInterface.BankIAPSuccess(result.productId, currentItemPrice, quantity);		
			cAudio.PlaySound (cAudio.Sound.coinBuyComplete);
			
			// The grant may change the player's stock, so bundle eligibility is worked out again
			// while the shop is open.
			RecalculateBundle();
		}
		catch(Exception e)
		{
			// Built by string concatenation, so a null fbId or fbName shows as empty text rather
			// than throwing.
			string data = "Exception in purchase complete:" + e.Message + "    for user:" + cFBStateManager.fbId + "  ==name:" + cFBStateManager.fbName + "     " +  e.StackTrace;
			Singleton<cServerController>.Instance.SendBadData(gConstants.ErrorCodes.InAppExceptionError, data);

		}
		
	}


	private static void PurchaseCompletIBundle()
	{	
		//Here I have to give certain user stuff
		DebugUtility.Debug.Log("Hello i am in purchase complete bundle");
		// 150 coins are added first. This value of quantity is overwritten before it is read.
		int quantity = 150;
		cData.AddCoins(150);
		//give stuff for selected bundleItems
		for(int i = 0; i < 2; ++i)
		{	
			mBundleItems.ItemType itemType;
			// Slots come first from the copy BuyIBundle stored at buy time. Failing that, and if
			// the shop is open, the type is read from the shown sprite.
			if(gSimulation.bundleItemsInBuyQueue != null && gSimulation.bundleItemsInBuyQueue[i] != null)
			{
				DebugUtility.Debug.Log("Hello i am in purchase complete bundle 1");
				itemType = gSimulation.bundleItemsInBuyQueue[i].itemType;
				quantity = gSimulation.bundleItemsInBuyQueue[i].value;
				DebugUtility.Debug.Log("Hello i am in purchase complete bundle 1 " + itemType.ToString() + " Quantity " + quantity);
				AwardUserBundleItem(itemType, quantity);
			}

			
			else if(cUI.activeId == cUI.UI.shop && refs != null && refs.iBundleItemImg2 != null)
			{
				DebugUtility.Debug.Log("Hello i am in purchase complete bundle 2");
				string spriteName = (i == 0)? refs.iBundleItemImg2.spriteName : refs.iBundleItemImg3.spriteName;
				itemType = GetItemNamesFromUI(spriteName);
				// quantityFromUI was just set by the GetItemNamesFromUI call above.
				AwardUserBundleItem(itemType, quantityFromUI );
			}


			else
			{
				// Grants a fixed set of all four goods and leaves the loop. If slot 0 was already
				// awarded and slot 1 falls here, the set is added on top of it.
				DebugUtility.Debug.Log("Hello i am in purchase complete bundle 3");
				cData.AddDollars(15);
				cData.AddGoldbars(30);
				cData.AddPotions(5);
				cData.AddSpinTokens(8);
				RefreshLabels();
				return;
			}
		}

		RefreshLabels();
	}
	
	/// <summary>
	/// Reverses the sprite names set in SetBundlesData and sets quantityFromUI as a side effect: 15
	/// bucks, 30 gold bars, 5 potions or 8 tokens. Any other name counts as 8 spin tokens.
	/// </summary>
	private static mBundleItems.ItemType GetItemNamesFromUI(string imgName)
	{
		mBundleItems.ItemType item = mBundleItems.ItemType.none;
		if(imgName == "bottom_buck_icon")
		{
			item = mBundleItems.ItemType.bucks;
			quantityFromUI = 15;
			
		} 
		else if(imgName == "goldbar_bottom")
		{
			item = mBundleItems.ItemType.goldBars;
			quantityFromUI = 30;
		} 
		else if(imgName == "potion_bottom")
		{
			quantityFromUI = 5;
			item = mBundleItems.ItemType.potion;
		} 
		else if(imgName == "bottom_token_icon")
		{
			quantityFromUI = 8;
			item = mBundleItems.ItemType.spinToken;
		}
		else
		{
			quantityFromUI = 8;
			item = mBundleItems.ItemType.spinToken;
		}
		return item;
	}
	
	/// <summary>
	/// A none type grants nothing. Unlike the Add methods, it does not touch the IAP count or price
	/// totals.
	/// </summary>
	private static void AwardUserBundleItem(mBundleItems.ItemType type, int quantity)
	{
		if(type == mBundleItems.ItemType.bucks)
		{
			cData.AddDollars(quantity);
		} 
		else if(type == mBundleItems.ItemType.goldBars)
		{
			cData.AddGoldbars(quantity);
		}
		else if(type == mBundleItems.ItemType.potion)
		{
			cData.AddPotions(quantity);
		}
		else if(type == mBundleItems.ItemType.spinToken)
		{
			cData.AddSpinTokens(quantity);
		}
	}
	
	
	/// <summary>
	/// Grants a fixed set and refreshes only the shop or the main menu. On any other screen nothing
	/// is redrawn.
	/// </summary>
	private static void PurchaseCompletEBundle()
	{	
		DebugUtility.Debug.Log("Hello i am in E purchase complete E bundle");
		cData.AddCoins(300);
		cData.AddDollars(30);
		cData.AddPotions(6);
		cData.AddSpinTokens(15);
		
		if(cUI.activeId == cUI.UI.shop)
		{
			RefreshLabels();
		}
		else if(cUI.activeId == cUI.UI.mainMenu)
		{
			// With the menu dialog open it redraws the dialog and potion count. Otherwise it
			// updates the HUD potion count and coin text.
			if(gSimulation.isMenuOpened == true)
			{
				cMainMenu.ShowMenuDialog();
				cHud.UpdatePotionCount();
			}
			else
			{	
				cHud.UpdatePotionCount();
				cHud.SetCoinText(cMasterPrefs.Instance.Coins + "");
			}
		}
	}
	
	/// <summary>
	/// Same flow as the event bundle, with a larger fixed set that includes gold bars.
	/// </summary>
	private static void PurchaseCompletBBundle()
	{	
		DebugUtility.Debug.Log("Hello i am in B purchase complete B bundle");
		cData.AddGoldbars(300);
		cData.AddCoins(600);
		cData.AddDollars(50);
		cData.AddPotions(12);
		cData.AddSpinTokens(30);
		
		if(cUI.activeId == cUI.UI.shop)
		{
			RefreshLabels();
		}
		else if(cUI.activeId == cUI.UI.mainMenu)
		{
			if(gSimulation.isMenuOpened == true)
			{
				cMainMenu.ShowMenuDialog();
				cHud.UpdatePotionCount();
			}
			else
			{	
				cHud.UpdatePotionCount();
				cHud.SetCoinText(cMasterPrefs.Instance.Coins + "");
			}
		}
	}
	
	/// <summary>
	/// Limited to the shop screen because both calls use refs without null checks.
	/// </summary>
	private static void RecalculateBundle()
	{
		if(cUI.activeId == cUI.UI.shop)
		{
			SetBundlesData();
			AdjustScrollAndPrices();
		}
	}

	
	#endregion    
	/// <summary>
	/// Clearing refs makes RefreshLabels do nothing until the next OnOpen. Clearing the redirect
	/// makes the next open show the normal shop.
	/// </summary>
	public static void OnClose() {
		isFreeShopOpen = false;
		isFreeShopRedirect = false;
		cHudDialogs.currentDialogId = mHudDialogs.DialogId.none;
		refs = null;
	}

	/// <summary>
	/// With a bundle, the bottom bound moves to local y -228 and the drag panel to y 301, leaving
	/// room for the bundle row. Without one they are -381 and 225. Either way the panel's y is
	/// reset, so the current scroll position is lost.
	/// </summary>
	private static void AdjustScrollAndPrices()
	{

		if(isBundleEnabled)
		{
			refs.bottomRightBound.transform.localPosition = new Vector3(258.0f, -228.0f, 0f);			
			refs.dragComp.transform.localPosition = new Vector3(refs.dragComp.transform.localPosition.x, 301, 0);
		}
		else if(!isBundleEnabled)
		{
			refs.bottomRightBound.transform.localPosition = new Vector3(258.0f, -381.0f, 0f);
			refs.dragComp.transform.localPosition = new Vector3(refs.dragComp.transform.localPosition.x, 225, 0);
		}	
	}

	public static void ShowFreeShopUI()
	{
		isFreeShopOpen = true;
		// Scrolling is disabled and the counts and scroll list hidden before the offer wall is
		// shown. cFreeShop.OnOpen then runs with the view already switched.
		refs.dragComp.enabled = false;
		refs.scrollDetector.SetActive(false);

		refs.countsGroup.SetActive(false);
		NGUITools.SetActive(refs.offerWallUI, true);
		NGUITools.SetActive(refs.banner20, false);
		NGUITools.SetActive(refs.scrollUI, false);

		refs.camera.camera.backgroundColor = new Color(9f/255f, 38f/255f, 46f/255f);
		refs.glow_right.color = new Color(15f/255f, 68f/255f, 77f/255f);
		refs.title.spriteName = "Free_shop_title";
		refs.title.MakePixelPerfect();

		cFreeShop.OnOpen();
	}

	public static void HideFreeShopUI()
	{
		isFreeShopOpen = false;
		refs.countsGroup.SetActive(true);

		NGUITools.SetActive(refs.offerWallUI, false);
		// The scroll list must be active before RecalculateBundle, since SetBundlesData copies its
		// active state onto the individual bundle.
		NGUITools.SetActive(refs.scrollUI, true);
		// Bundles are rebuilt here because the free-shop path of OnOpen skipped SetBundlesData.
		RecalculateBundle();

		refs.camera.camera.backgroundColor = new Color(0/255f, 62f/255f, 57f/255f);
		refs.dragComp.enabled = true;
		refs.scrollDetector.SetActive(true);
		// Puts the counts group back at local y 345.
		refs.countsGroup.transform.localPosition = new Vector3(refs.countsGroup.transform.localPosition.x, 345, 0);

		refs.glow_right.color = new Color(0, 135/255f, 107/255f);
		refs.title.spriteName = "title";
		refs.title.MakePixelPerfect();
	}
		
	//Getter Setter and Methods
	#region GettersSetters

		
	public static void RefreshLabels(){
		
		// Can be called from any screen: it does nothing unless the shop is active and its labels
		// exist.
		if (cUI.activeId == cUI.UI.shop && refs != null && refs.lblBucks != null) {
			refs.lblBucks.text = cMasterPrefs.Instance.Dollars.ToString ();
			refs.lblCoins.text = cMasterPrefs.Instance.Coins.ToString ();
			refs.lblTokens.text = cMasterPrefs.Instance.SpinTokens.ToString ();
			refs.lblPotion.text = cMasterPrefs.Instance.InstantKarmaCount.ToString ();
			refs.lblGoldBars.text = cMasterPrefs.Instance.GoldBars.ToString ();
			
			refs.lblfreeShopCoins.text = cMasterPrefs.Instance.Coins.ToString ();
		}


	}

	public static void SetFreeShopDefaultBanner(bool enable)
	{
		// Uses refs without a null check, so the shop must be open.
		NGUITools.SetActive(refs.freeShopDefaultBanner, enable);
	}
		
	/// <summary>
	/// Adds through cData, then adds to the IAP totals. The HUD text uses the value cData.AddCoins
	/// returns.
	/// </summary>
	public static void AddCoins(int amount, int price){		
		int coins = cData.AddCoins(amount);
		cMasterPrefs.Instance.IapCoinsCount += amount;
		cMasterPrefs.Instance.IapCoinsPrice += price;
		
		if(cUI.activeId == cUI.UI.mainMenu) {
			cHud.SetCoinText(coins + "");
		}
		RefreshLabels();
	}
		
	/// <summary>
	/// Unlike AddCoins, it updates no main-menu HUD.
	/// </summary>
	public static void AddBucks(int amount, int price){

		cData.AddDollars (amount);

		cMasterPrefs.Instance.IapBucksCount += amount;
		cMasterPrefs.Instance.IapBucksPrice += price;
		RefreshLabels ();
	}
		
	public static void AddTokens(int amount, int price){
		cData.AddSpinTokens (amount);
		cMasterPrefs.Instance.IapTokenCount += amount;
		cMasterPrefs.Instance.IapTokenPrice += price;
		RefreshLabels ();
	}
		
	public static void AddPotions(int amount, int price){
		cData.AddPotions(amount);
		
		cMasterPrefs.Instance.IapPotionsCount += amount;
		cMasterPrefs.Instance.IapPotionsPrice += price;
		
		// Potions also update the HUD count and the karma dialog's buy button on the main menu.
		if (cUI.activeId == cUI.UI.mainMenu) {
			cHud.UpdatePotionCount();
			cHudDialogs.UpdateKarmaDlgBuyBtn();
		}
		
		if(cUI.activeId == cUI.UI.shop){
			RefreshLabels ();
		}

		
	}
		
	public static void AddGoldBars(int amount, int price){
		cData.AddGoldbars(amount);
		cMasterPrefs.Instance.IapGoldbarsCount += amount;
		cMasterPrefs.Instance.IapGoldbarsPrice += price;
		RefreshLabels ();
	}


	public static void Buy4000Coins(bool isSale){		

		// The sale flag picks the d20 id and a lower price. The price only reaches analytics.
		if(isSale)
			Purchase("com.lorrevex.zombie.dozer.coin.monster.gp.coins_d20_v4000", 39.99f);
		else
			Purchase("com.lorrevex.zombie.dozer.coin.monster.gp.coins_d0_v4000", 49.99f);

	}

	public static void Buy1500Coins(bool isSale){		
		if(isSale)
			Purchase("com.lorrevex.zombie.dozer.coin.monster.gp.coins_d20_v1500", 15.99f);			
		else
			Purchase("com.lorrevex.zombie.dozer.coin.monster.gp.coins_d0_v1500", 19.99f);

	}
	
	public static void Buy650Coins(bool isSale){
		if(isSale)
			Purchase("com.lorrevex.zombie.dozer.coin.monster.gp.coins_d20_v650", 7.99f);
		else
			Purchase("com.lorrevex.zombie.dozer.coin.monster.gp.coins_d0_v650", 9.99f);
	}
	
	public static void Buy300Coins(bool isSale){
		if(isSale)
			Purchase("com.lorrevex.zombie.dozer.coin.monster.gp.coins_d20_v300", 3.99f);
		else
			Purchase("com.lorrevex.zombie.dozer.coin.monster.gp.coins_d0_v300", 4.99f);

	}
	
	public static void Buy50Coins(){
		// Uses only the d0 id, whatever the sale state.
		Purchase("com.lorrevex.zombie.dozer.coin.monster.gp.coins_d0_v50", 0.99f);
	}

	public static void Buy150Bucks(bool isSale){
		if(isSale)
			Purchase("com.lorrevex.zombie.dozer.coin.monster.gp.partybucks_d20_v150", 15.99f);
		else
			Purchase("com.lorrevex.zombie.dozer.coin.monster.gp.partybucks_d0_v150", 19.99f);

	}
	
	public static void Buy1000Bucks(bool isSale){
		if(isSale)
			Purchase("com.lorrevex.zombie.dozer.coin.monster.gp.partybucks_d20_v1000", 79.99f);
		else
			Purchase("com.lorrevex.zombie.dozer.coin.monster.gp.partybucks_d0_v1000", 99.99f);
	}
	
	public static void Buy30Bucks(bool isSale){
		if(isSale)
			Purchase("com.lorrevex.zombie.dozer.coin.monster.gp.partybucks_d20_v30", 3.99f);
		else
			Purchase("com.lorrevex.zombie.dozer.coin.monster.gp.partybucks_d0_v30", 4.99f);

	}
	
	public static void Buy33Tokens(bool isSale){
		if(isSale)
			Purchase("com.lorrevex.zombie.dozer.coin.monster.gp.spintokens_d20_v33", 7.99f);
		else
			Purchase("com.lorrevex.zombie.dozer.coin.monster.gp.spintokens_d0_v33", 9.99f);

	}
	
	public static void Buy15Tokens(bool isSale){
		
		if(isSale)
			Purchase("com.lorrevex.zombie.dozer.coin.monster.gp.spintokens_d20_v15", 3.99f);
		else
			Purchase("com.lorrevex.zombie.dozer.coin.monster.gp.spintokens_d0_v15", 4.99f);
		
	}
	
	public static void Buy200Tokens(bool isSale){
		// The sale branch passes a different id and price from the regular one; both are only
		// stored and reported.
		if(isSale)
			Purchase("com.lorrevex.zombie.dozer.coin.monster.gp.spintokens_d20_v200", 39.99f);
		else
			Purchase("com.lorrevex.zombie.dozer.coin.monster.gp.spintokens_d0_v200", 19.99f);

	}
	
	public static void BuyBronzeKey(){
		Purchase("com.lorrevex.zombie.dozer.coin.monster.gp.bronzekey_d0_v1", 4.99f);
	}

	public static void Buy20Potions(bool isSale){
		if(isSale)
			Purchase("com.lorrevex.zombie.dozer.coin.monster.gp.potions_d20_v20", 9.99f);
		else
			Purchase("com.lorrevex.zombie.dozer.coin.monster.gp.potions_d0_v20", 12.99f);

	}
	
	public static void Buy6Potions(bool isSale){
		if(isSale)
			Purchase("com.lorrevex.zombie.dozer.coin.monster.gp.potions_d20_v6", 3.99f);
		else
			Purchase("com.lorrevex.zombie.dozer.coin.monster.gp.potions_d0_v6", 4.99f);
	}
	
	public static void Buy1Potions(){
		// Sets the sender and logs a bank-open event before the purchase, like the one OnOpen
		// logs.
		cUI.sender = cUI.UI.potion;
		cAnalyticsInterface.BankOpen();	
		Purchase("com.lorrevex.zombie.dozer.coin.monster.gp.potions_d0_v1", 0.99f);
	}

	public static void Buy6000GoldeBars(bool isSale){
		if(isSale)
			Purchase("com.lorrevex.zombie.dozer.coin.monster.gp.gbars_d20_v6000", 79.99f);
		else			
			Purchase("com.lorrevex.zombie.dozer.coin.monster.gp.gbars_d0_v6000", 99.99f);

	}
	
	public static void Buy1000GoldeBars(bool isSale){
		if(isSale)
			Purchase("com.lorrevex.zombie.dozer.coin.monster.gp.gbars_d20_v1000", 14.99f);
		else
			Purchase("com.lorrevex.zombie.dozer.coin.monster.gp.gbars_d0_v1000", 19.99f);

	}

	public static void Buy200GoldeBars(bool isSale){
		if(isSale)
			Purchase("com.lorrevex.zombie.dozer.coin.monster.gp.gbars_d20_v200", 3.99f);
		else
			Purchase("com.lorrevex.zombie.dozer.coin.monster.gp.gbars_d0_v200", 4.99f);

	}
		
	//Special Bundle
	public static void BuyIBundle(){		
		// Copies both items into new objects in gSimulation.bundleItemsInBuyQueue. The grant then
		// uses what was shown at buy time, even if bundleItems is rebuilt before the store
		// answers. With no valid bundle, both bundles are hidden and the layout redone instead.
		if(bundleItems != null && bundleItems.Length >= 2 && bundleItems[0] != null && bundleItems[1] != null){
			mBundleItems[] newBundleItems = new mBundleItems[2];
			newBundleItems[0] = new mBundleItems();
			newBundleItems[0].itemType = bundleItems[0].itemType;
			newBundleItems[0].value = bundleItems[0].value;
			newBundleItems[1] = new mBundleItems();
			newBundleItems[1].itemType = bundleItems[1].itemType;
			newBundleItems[1].value = bundleItems[1].value;
			gSimulation.bundleItemsInBuyQueue = newBundleItems;
			Purchase("com.lorrevex.zombie.dozer.coin.monster.gp.ibundle", 4.99f);
		}
		else
		{	
			isBundleEnabled = false;
			NGUITools.SetActive(refs.iBundle, false);
			NGUITools.SetActive(refs.eBundle, false);
			AdjustScrollAndPrices();
		}
		
	}
	
	//Event Bundle
	public static void BuyEBundle(){		
		// Fixed-price event bundle; its grant is in PurchaseCompletEBundle.
		Purchase("com.lorrevex.zombie.dozer.coin.monster.gp.ebundle", 9.99f);		
	}
	
	//Event Bundle
	public static void BuyBBundle(){		
		// Its grant is in PurchaseCompletBBundle.
		Purchase("com.lorrevex.zombie.dozer.coin.monster.gp.bbundle", 19.99f);		
	}
	

	
	/// <summary>
	/// Two passes over the four items. Pass j picks an item whose count is at or below threshold
	/// row j, skipping the index just picked, and returns once two are chosen; otherwise it returns
	/// null. With potions 0, bucks 50, tokens 2 and gold 100, pass 0 picks potion. Pass 1 skips
	/// potion and picks bucks (50 &lt;= 100), returning 3 potions and 15 bucks.
	/// </summary>
	public static mBundleItems [] GetBundleType()
	{
		int lastIndex = -1;
		int count = 0;
		// Order must match typeLst, the columns of itemsCheckValueLst and itemsValueLst.
		int[ ] itemsCountLst = new int[]{cMasterPrefs.Instance.InstantKarmaCount, cMasterPrefs.Instance.Dollars, cMasterPrefs.Instance.SpinTokens, cMasterPrefs.Instance.GoldBars};
		mBundleItems.ItemType []typeLst = new mBundleItems.ItemType []{mBundleItems.ItemType.potion, mBundleItems.ItemType.bucks, mBundleItems.ItemType.spinToken, mBundleItems.ItemType.goldBars};
		mBundleItems[] bundleItemsLst = new mBundleItems[2];
		
		for(int j = 0; j < 2; ++j)
		{			
			for(int i = 0; i < itemsCountLst.Length; ++i)
			{
				// lastIndex blocks only the previous pick. Since the method returns at the second
				// pick, the two items are always different.
				if(itemsCountLst[i] <= itemsCheckValueLst[j,i] && lastIndex != i)
				{
					count ++;
					lastIndex = i;
					bundleItemsLst[count - 1] = new mBundleItems();
					bundleItemsLst[count - 1].itemType = typeLst[i];
					bundleItemsLst[count - 1].value = itemsValueLst[i];
					
					if(count == bundleItemsLst.Length)
					{
						return bundleItemsLst;
					}
				}
			}
		}
		// Reached when fewer than two items qualify, e.g. 10 potions, 200 bucks, 10 tokens and 300
		// gold. SetBundlesData then hides both bundles.
		return null;
	}
	
	private static bool IsWeekend {
		get {
			// Uses the device's local clock and time zone.
			return (DateTime.Now.DayOfWeek == DayOfWeek.Saturday || DateTime.Now.DayOfWeek == DayOfWeek.Sunday);	
		}
	}
	
		#endregion
}
