/*
 * Tests the shop screen: labels read after Open, purchases caught unpaid by Pay or completed by
 * Paid, and bundle choice through Bundle, which writes the four counts before asking cShop. A new
 * player has 100 coins, 10 bucks, 5 tokens, 1 potion and 20 gold bars. Sale must be called before
 * Open because the shop reads the sale state on opening.
 */
using System;
using Xunit;

// The shop: balances and prices, tabs, purchases unpaid and completed, the free shop, the sale and the bundles.
public class ShopTests : Game
{
    static pUIShopReferences R => cShop.refs;

    static string Cell(pShopTabRef c) => c.priceLbl.text + " " + c.percentageExtraLabel.text;

    // One letter a cell: T on sale (flag, buy button, cut price and banner), F off, ? when they disagree.
    static string Sales()
    {
        // One group of letters a kind, groups split by spaces: "FFTTT FTT" means the first two
        // coin cells are off sale and the other three on.
        string s = "";
        foreach (pShopTabRef[] kind in new[] { R.coinsTabs, R.bucksTabs, R.TokensTabs, R.potionsTabs, R.goldBarsTabs })
        {
            foreach (pShopTabRef c in kind)
            {
                bool[] on = { c.isSaleEnabled, c.buyBtnValues.isSale, c.cutPrice.activeSelf, c.saleBanner.activeSelf };
                // Any mix of the four flags in one cell gives "?", so a half-shown sale fails the
                // compare.
                s += Array.TrueForAll(on, b => b) ? "T" : Array.TrueForAll(on, b => !b) ? "F" : "?";
            }
            s += " ";
        }
        return s.Trim();
    }

    [Fact]
    public void OpeningShowsBalancesPricesAndExtra()
    {
        Open(cUI.UI.shop);
        // Coins, bucks, tokens, potions, gold bars of a new player, in that order.
        Assert.Equal("100 10 5 1 20", string.Join(" ", R.lblCoins.text, R.lblBucks.text, R.lblTokens.text, R.lblPotion.text, R.lblGoldBars.text));
        Assert.False(On("loading_view"));
        // The first cell of each kind is off sale for a player who never paid, whatever the day.
        Assert.Equal("$0.99 0% Extra", Cell(R.coinsTabs[0]));
        Assert.Equal("$4.99 20% Extra", Cell(R.coinsTabs[1]));
        Assert.Equal("$4.99 20% Extra", Cell(R.bucksTabs[0]));
        Assert.Equal("$4.99 0% Extra", Cell(R.TokensTabs[0]));
        Assert.Equal("$0.99 0% Extra", Cell(R.potionsTabs[0]));
        Assert.Equal("$4.99 33% Extra", Cell(R.goldBarsTabs[0]));
        Assert.False(R.coinsTabs[1].cutPrice.activeSelf);
    }

    [Fact]
    public void TabMovesListTowardItsTab()
    {
        Open(cUI.UI.shop);
        var list = R.dragComp.transform;
        // The potions tab title is tabTitles[3]; the list is expected within 200 above the target
        // after 1 s and within 1 of it after 4 s.
        float target = R.tabTitles[3].transform.position.y - 0.6f;
        Click("tab_potions");
        Wait(1);
        Assert.InRange(list.position.y, target, target + 200);
        Wait(3);
        Assert.InRange(list.position.y, target - 1, target + 1);
    }

    [Fact]
    public void BuyingAnItemUnpaidShowsWaiterThenError()
    {
        Open(cUI.UI.shop);
        // With no store payment every buy fails; the waiter must be up while the failure is
        // delivered.
        var (pid, waiter) = Pay("buy_coins_300");
        Assert.Equal("com.lorrevex.zombie.dozer.coin.monster.gp.coins_d0_v300", pid);
        Assert.True(waiter);
        ErrorShown();
    }

    [Fact]
    public void BuyingTheEventBundleUnpaidShowsError()
    {
        Sale();
        Open(cUI.UI.shop);
        Assert.Equal("com.lorrevex.zombie.dozer.coin.monster.gp.ebundle", Pay("buy_ebundle").pid);
        ErrorShown();
    }

    [Fact]
    public void CoinsPurchaseAddsAndSaves()
    {
        Open(cUI.UI.shop);
        // 300 coins added to the starting 100 make 400, and the saved player also records the
        // purchase count 300, the price 5 and that the player has paid.
        Paid("coins_d0_v300");
        Assert.Equal("400", R.lblCoins.text);
        var saved = Reload();
        Assert.Equal((400, 300, 5, true), (saved.Coins, saved.IapCoinsCount, saved.IapCoinsPrice, saved.PaidUserEventSent));
    }

    [Fact]
    public void BundlePurchaseOnTableAddsAndSaves()
    {
        Open(cUI.UI.mainMenu);
        // The bundle works from the main menu: coins 100 to 400, bucks 10 to 40, potions 1 to 7,
        // tokens 5 to 20.
        Paid("ebundle");
        Assert.Equal("400", Label("hud_coins"));
        Assert.Equal("7", Label("hud_potions"));
        var saved = Reload();
        Assert.Equal((400, 40, 7, 20), (saved.Coins, saved.Dollars, saved.InstantKarmaCount, saved.SpinTokens));
    }

    [Fact]
    public void FreeShopOpensAndItsDialogCloses()
    {
        Open(cUI.UI.shop);
        Click("free_shop_btn");
        Assert.True(cShop.isFreeShopOpen && On("offer_wall") && On("free_shop_default_banner"));
        // The free shop hides the scrolling list and the counts, and a tab click there sets no
        // SpringPosition on the list.
        Assert.False(On("scroll_ui") || On("counts"));
        Assert.Equal("Free_shop_title", R.title.spriteName);
        Click("tab_potions");
        Assert.Null(R.dragComp.GetComponent<SpringPosition>());
        Click("free_shop_close");
        Assert.False(On("free_shop_dialog") || On("free_shop_blocker"));
        Assert.True(On("offer_wall"));
    }

    [Fact]
    public void SaleHalvesCutPriceAndExtra()
    {
        Sale();
        Open(cUI.UI.shop);
        // During a sale a player who never paid gets the first two coin cells and the first cell
        // of every other kind off sale.
        Assert.Equal("FFTTT FTT FTT FTT FTT", Sales());
        Assert.Equal("$7.99 62% Extra", Cell(R.coinsTabs[2]));
        Assert.Equal("$79.99 150% Extra", Cell(R.bucksTabs[2]));
        Assert.True(On("ebundle") && cShop.isBundleEnabled);
        Assert.Equal("$9.99", R.eBundleItemLblPrice.text);
        P.PaidUserEventSent = true;
        // Reopened so the shop reads the changed paid flag; the pattern then turns almost around.
        Open(cUI.UI.shop);
        Assert.Equal("TTFFF TTF TTF TFF TTF", Sales());
        // Compare the prices with no sale: $0.99 0% and $4.99 20%.
        Assert.Equal("$0.79 0% Extra", Cell(R.coinsTabs[0]));
        Assert.Equal("$3.99 50% Extra", Cell(R.coinsTabs[1]));
    }

    static string Bundle(int potions, int bucks, int tokens, int gold)
    {
        (P.InstantKarmaCount, P.Dollars, P.SpinTokens, P.GoldBars) = (potions, bucks, tokens, gold);
        mBundleItems[] b = cShop.GetBundleType();
        // Expects exactly two items when a bundle is offered.
        return b == null ? "none" : b[0].itemType + " " + b[0].value + ", " + b[1].itemType + " " + b[1].value;
    }

    [Fact]
    public void BundleOffersTheTwoLowestItems()
    {
        // Bucks 10 and gold bars 20 are the low ones here, so these two are offered.
        Assert.Equal("bucks 15, goldBars 30", Bundle(1, 10, 5, 20));
        Assert.Equal("potion 3, spinToken 8", Bundle(0, 200, 0, 300));
        Assert.Equal("potion 3, goldBars 30", Bundle(0, 200, 50, 100));
        Assert.Equal("potion 3, bucks 15", Bundle(1, 50, 50, 300));
        // With bucks 200, tokens 50 and gold bars 300 no bundle is offered, whether potions are 0
        // or 50.
        Assert.Equal("none", Bundle(0, 200, 50, 300));
        Assert.Equal("none", Bundle(50, 200, 50, 300));
    }

    [Fact]
    public void FailedPurchaseDialogByErrorCode()
    {
        // Error code 3 brings up the sign-in dialog instead of the general error; code 2 the
        // general error. No screen is opened, as both dialogs stay loaded across scenes.
        cShop.PurchaseFailed(new MSShopTranResult { errorCode = 3 });
        Assert.False(On("error_dialog"));
        ErrorShown("google_login_dialog");
        cShop.PurchaseFailed(new MSShopTranResult { errorCode = 2 });
        Assert.False(On("google_login_dialog"));
        ErrorShown();
    }

    [Fact]
    public void CellUpdateShowsOrHidesCutPrice()
    {
        Open(cUI.UI.shop);
        pShopTabRef cell = R.coinsTabs[4];
        cell.UpdateCell(0.2f, true);
        Assert.True(cell.cutPrice.activeSelf);
        Assert.Equal("$39.99", cell.priceLbl.text);
        cell.UpdateCell(0.2f, false);
        Assert.False(cell.cutPrice.activeSelf);
        cell.cutPrice = null;
        cell.priceLbl.text = "x";
        // With no cut-price object the call leaves the price label untouched.
        cell.UpdateCell(0.5f, true);
        Assert.Equal("x", cell.priceLbl.text);
    }
}
