// The shop scene: stands in for the engine's scene file; the shop's links, its cells and its buttons.
using UnityEngine;
using B = Build;

public static class ShopScene
{
    public static void Build()
    {
        // The shop root holds UIShopReferences, and every other shop object hangs under that
        // reference object.
        var shop = B.Add<eShopSceneLoad>("shop");
        var refs = B.Add<pUIShopReferences>("UIShopReferences", shop.gameObject);
        var go = refs.gameObject;
        // The reference keeps the camera's GameObject, not the Camera component.
        refs.camera = B.Add<Camera>("shop_camera", go).gameObject;
        refs.glow_right = B.Sprite("glow_right", go, "glow_right");
        refs.title = B.Sprite("title", go, "title");
        refs.banner20 = B.Sprite("banner20", go, "banner_20_percent_more").gameObject;

        // The five count labels share one group at y 345, so moving or hiding the group affects
        // them all.
        refs.countsGroup = B.Obj("counts", go, 0, 345);
        refs.lblCoins = B.Label("coins", refs.countsGroup);
        refs.lblBucks = B.Label("bucks", refs.countsGroup);
        refs.lblTokens = B.Label("tokens", refs.countsGroup);
        refs.lblPotion = B.Label("potions", refs.countsGroup);
        refs.lblGoldBars = B.Label("goldbars", refs.countsGroup);

        // A titled section for each kind, in the order of ShopCameraSnapTabs; "list" is the view dragged
        // over them, which a tab snaps onto its title.
        refs.scrollUI = B.Obj("scroll_ui", go);
        refs.scrollDetector = B.Obj("scroll_detector", refs.scrollUI);
        refs.bottomRightBound = B.Obj("bottom_right_bound", refs.scrollUI);
        // Titles and cells go under scroll_ui, the same parent as this list object, so they are
        // its siblings and not its children.
        refs.dragComp = B.Add<UIDraggablePanel>("list", refs.scrollUI);
        var list = refs.scrollUI;
        // One title slot for each ShopCameraSnapTabs value from snapCoins (0) to snapGoldBar (4);
        // Cells fills the slot given by its tab argument.
        refs.tabTitles = new GameObject[5];
        // Prices and quantities pair by index and the loop runs over prices, so quantities must be
        // at least as long as prices; for example, the third coins cell costs 9.99 for 650.
        refs.coinsTabs = Cells(refs, list, 0, "coins", new[] { 0.99f, 4.99f, 9.99f, 19.99f, 49.99f }, new[] { 50, 300, 650, 1500, 4000 });
        refs.bucksTabs = Cells(refs, list, 1, "bucks", new[] { 4.99f, 19.99f, 99.99f }, new[] { 30, 150, 1000 });
        refs.TokensTabs = Cells(refs, list, 2, "tokens", new[] { 4.99f, 9.99f, 19.99f }, new[] { 15, 33, 200 });
        refs.potionsTabs = Cells(refs, list, 3, "potions", new[] { 0.99f, 4.99f, 12.99f }, new[] { 1, 6, 20 });
        refs.goldBarsTabs = Cells(refs, list, 4, "goldbars", new[] { 4.99f, 19.99f, 99.99f }, new[] { 200, 1000, 6000 });
        string[] tabs = { "tab_coins", "tab_bucks", "tab_tokens", "tab_potions", "tab_goldbars" };
        // The buttons sit at x -300, -150, 0, 150, 300; casting i to ShopCameraSnapTabs gives
        // tab_coins snapCoins and tab_goldbars snapGoldBar, matching the section order above.
        for (int i = 0; i < tabs.Length; i++) B.Add<eTopItemClicked>(tabs[i], go, -300 + 150 * i, 280).snapToTab = (ShopCameraSnapTabs)i;
        // The bBundle button stays visible in the scroll view, unlike the other two bundles below.
        B.Add<eBuyBundle>("buy_bbundle", refs.scrollUI).type = BundleType.bBundle;

        // The bundles, hidden until the shop decides which one to offer.
        refs.iBundle = B.Off(B.Obj("ibundle", go, 0, -300));
        refs.iBundleItemLbl2 = B.Label("item2_count", refs.iBundle);
        refs.iBundleItemLbl3 = B.Label("item3_count", refs.iBundle);
        refs.iBundleItemImg2 = B.Sprite("item2_image", refs.iBundle);
        refs.iBundleItemImg3 = B.Sprite("item3_image", refs.iBundle);
        // This button's type is not set here, unlike buy_ebundle's and buy_bbundle's.
        B.Add<eBuyBundle>("buy_ibundle", refs.iBundle);
        refs.eBundle = B.Off(B.Obj("ebundle", go, 0, -300));
        refs.eBundleItemLblCoins = B.Label("coins", refs.eBundle);
        refs.eBundleItemLblBucks = B.Label("bucks", refs.eBundle);
        refs.eBundleItemLblPotions = B.Label("potions", refs.eBundle);
        refs.eBundleItemLblTokens = B.Label("tokens", refs.eBundle);
        refs.eBundleItemLblPrice = B.Label("price", refs.eBundle);
        B.Add<eBuyBundle>("buy_ebundle", refs.eBundle).type = BundleType.eBundle;

        // The free shop: the offer wall with its dialog, opened by the free shop button.
        B.Add<eOpenOfferWall>("free_shop_btn", go, 450, 280);
        // The offer wall starts hidden, so its labels, banner and dialog are unreachable by
        // GameObject.Find until it is shown.
        refs.offerWallUI = B.Off(B.Obj("offer_wall", go));
        refs.lblfreeShopCoins = B.Label("free_shop_coins", refs.offerWallUI);
        refs.freeShopDefaultBanner = B.Off(B.Sprite("free_shop_default_banner", refs.offerWallUI, "free_shop_banner").gameObject);
        // The close button is a child of the free_shop_dialog label, which is itself under
        // offer_wall; the next line takes the button's parent, so freeShopDlg is that label's
        // object.
        var close = B.Add<eFreeShopDlgClose>("free_shop_close", B.Label("free_shop_dialog", refs.offerWallUI, "Watch videos and try offers for free coins.").gameObject);
        close.freeShopDlg = close.transform.parent.gameObject;
        // The blocker is not switched off itself, but it is hidden with the offer wall until the
        // wall is shown.
        close.FreeShopBlocker = B.Obj("free_shop_blocker", refs.offerWallUI);
    }

    // A section title and one cell for each price, each cell with its buy button ("buy_coins_300").
    static pShopTabRef[] Cells(pUIShopReferences refs, GameObject list, int tab, string kind, float[] prices, int[] quantities)
    {
        // The cells' items follow the order of eBuyShopItem.ItemType, where each kind starts at first.
        int first = new[] { 0, 5, 8, 11, 14 }[tab];
        // Sections are 400 apart: tab 2 (tokens) puts its title at y -800 and its three cells at
        // -860, -920 and -980.
        float y = -400 * tab;
        refs.tabTitles[tab] = B.Label("title_" + kind, list, kind).gameObject;
        refs.tabTitles[tab].transform.localPosition = new Vector3(0, y, 0);
        var cells = new pShopTabRef[prices.Length];
        for (int i = 0; i < prices.Length; i++)
        {
            // The cell's name is the kind and its quantity, for example coins_300.
            var cell = cells[i] = B.Add<pShopTabRef>(kind + "_" + quantities[i], list, 0, y - 60 * (i + 1));
            var c = cell.gameObject;
            cell.price = prices[i];
            cell.Qunatity = quantities[i];
            B.Label("quantity", c, quantities[i].ToString());
            cell.priceLbl = B.Label("price", c);
            // The struck-out price uses two decimals in the current culture, for example "$4.99".
            cell.cutPrice = B.Off(B.Label("cut_price", c, "$" + prices[i].ToString("F2")).gameObject);
            cell.percentageExtraLabel = B.Label("extra", c);
            cell.saleBanner = B.Off(B.Sprite("sale_banner", c, "sale_banner").gameObject);
            cell.buyBtnValues = B.Add<eBuyShopItem>("buy_" + kind + "_" + quantities[i], c);
            // Item types run 0 to 4 for coins, 5 to 7 bucks, 8 to 10 tokens, 11 to 13 potions and
            // 14 to 16 gold bars; the second potions cell gets 11 + 1 = 12.
            cell.buyBtnValues.type = (eBuyShopItem.ItemType)(first + i);
        }
        return cells;
    }
}
