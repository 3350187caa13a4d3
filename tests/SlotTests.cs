/*
 * Tests the slot machine, whose results are set by the test: Spin picks the prize sprite on each
 * reel and, once the reels stop, names the symbols the pay-out reads. A new player has 20 gold
 * bars and 10 bucks with bets of 1 and 1, and each spin takes 3.5 seconds of game time.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

// The slot machine: bets, spins and their pay-out, its dialogs; and the grand wheel's dialog.
public class SlotTests : Game
{
    static pSlotReferences R => cSlot.refs;

    static string Balances() => R.goldBarsLbl.text + " " + R.bucksLbl.text;

    // Spins, makes the reels stop on the sprites tagged GoldBar, Seven and Diamond, shows these symbols on them
    // once stopped, and waits until the reward is paid.
    static void Spin(params string[] symbols)
    {
        Click("spin_button");
        Assert.True(cSlot.isSpinning && cAudio.references.ReelRolling.activeSelf);
        // Reel 0 stops on its object 3, reel 1 on object 0, reel 2 on object 4; Stops shows each
        // one ends at y 0.
        var prize = new[] { R.reels[0].reelObjects[3], R.reels[1].reelObjects[0], R.reels[2].reelObjects[4] };
        (cSlot.prizeSlot1, cSlot.prizeSlot2, cSlot.prizeSlot3) = (prize[0], prize[1], prize[2]);
        // The sprites are renamed after the reels stop and before the reward is worked out, 1.3 s
        // later.
        Wait(2.2f);
        for (int i = 0; i < 3; i++) prize[i].GetComponent<UISprite>().spriteName = symbols[i];
        Wait(1.3f);
        Assert.False(cSlot.isSpinning);
    }

    [Fact]
    public void OpeningShowsStartSpritesBalancesAndBets()
    {
        Open(cUI.UI.slotMachine);
        for (int i = 0; i < 3; i++)
        {
            string[] shown = Array.ConvertAll(R.reels[i].reelObjects, o => o.GetComponent<UISprite>().spriteName);
            // Each reel shows five sprites in a row from its reel list, starting at some offset
            // from 0 to 14.
            Assert.Contains(Enumerable.Range(0, 15), r => shown.SequenceEqual(cSlot.reelsList[i].Skip(r).Take(5)));
        }
        Assert.Equal("20 10", Balances());
        Assert.Equal("1 1", R.betGoldLbl.text + " " + R.betBucksLbl.text);
    }

    [Fact]
    public void BetsWrapAround()
    {
        Open(cUI.UI.slotMachine);
        string gold = "", bucks = "";
        for (int i = 0; i < 4; i++)
        {
            Click("bet_button");
            gold += R.betGoldLbl.text + " ";
            if (i == 3) break;
            Click("bet_bucks_button");
            bucks += R.betBucksLbl.text + " ";
        }
        // Gold bets run 1, 2, 5, 10 and back to 1; bucks bets 1, 2, 3 and back to 1.
        Assert.Equal("2 5 10 1 ", gold);
        Assert.Equal("2 3 1 ", bucks);
    }

    [Fact]
    public void SpinTakesBetsAndPaysAWin()
    {
        Open(cUI.UI.slotMachine);
        Spin("Seven", "Seven", "Seven");
        // Both bets of 1 are taken, and three sevens pay 20 gold bars: 20 - 1 + 20 = 39 and 10 - 1
        // = 9.
        Assert.Equal("39 9", Balances());
        Assert.Equal("20", R.winLbl.text);
        Assert.True(R.winAnimation.activeSelf);
        Assert.False(cAudio.references.ReelRolling.activeSelf);
        Wait(2);
        Assert.True(On("win_label") && On("stars") && On("win_shine"));
    }

    [Fact]
    public void ShortOfGoldBarsShowsDialogAndShop()
    {
        Open(cUI.UI.slotMachine);
        // Set after opening, so the labels still show 20; the refused spin leaves both counts as
        // they were.
        P.GoldBars = 0;
        Click("spin_button");
        Assert.True(R.moreGoldBarsDialog.activeSelf && R.blocker.activeSelf);
        Assert.False(cSlot.isSpinning);
        Assert.Equal((0, 10), (P.GoldBars, P.Dollars));
        Click("more_goldbars_ok");
        Frames(1);
        Assert.Equal("shop", Application.loadedLevelName);
        Assert.Equal(cUI.UI.slotMachine, cUI.redirectOnCloseUI);
        // Reaching the shop from here starts the list scrolling, unlike a tab click in the free
        // shop.
        Assert.NotNull(cShop.refs.dragComp.GetComponent<SpringPosition>());
    }

    [Fact]
    public void PayTableSlidesInAndHidesLater()
    {
        Open(cUI.UI.slotMachine);
        Click("paytable_button");
        Assert.True(On("paytable_blocker"));
        Wait(0.3f);
        Assert.Equal(-5f, Pos("paytable_dialog").x);
        Click("paytable_ok");
        Wait(0.2f);
        // Closing slides the table left past -500 within 0.2 s and hides it with its blocker by
        // 0.3 s.
        Assert.True(Pos("paytable_dialog").x < -500);
        Wait(0.1f);
        Assert.False(On("paytable_dialog") || On("paytable_blocker"));
    }

    [Fact]
    public void CloseIgnoredWhileSpinning()
    {
        Open(cUI.UI.slotMachine);
        Click("spin_button");
        Click("slot_close");
        Frames(1);
        Assert.Equal("slotMachine", Application.loadedLevelName);
        // The length of a whole spin, after which close works again and the reel sound stops.
        Wait(3.5f);
        Click("slot_close");
        Frames(1);
        Assert.Equal("mainMenu", Application.loadedLevelName);
        Assert.False(cAudio.references.ReelRolling.activeSelf);
    }

    static string Stops(int reel) => string.Join(" ", R.reels[reel].reelObjects.Select(o => o.transform.localPosition.y));

    [Fact]
    public void PayOutByBetAndSymbolsAndReelStops()
    {
        Open(cUI.UI.slotMachine);
        // Two clicks raise the gold bet to 5, one raises the bucks bet to 2.
        Click("bet_button");
        Click("bet_button");
        Click("bet_bucks_button");
        Spin("Diamond", "Diamond", "Diamond");
        // Three diamonds: 20 - 5 + 125 = 140 gold bars and 10 - 2 + 20 = 28 bucks.
        Assert.Equal("140 28", Balances());
        Assert.Equal("125", R.winLbl.text);
        Assert.True(R.diamondDialog.activeSelf && R.blocker.activeSelf);
        Click("diamond_ok");
        Assert.False(R.diamondDialog.activeSelf || R.blocker.activeSelf);
        Spin("GoldBar", "Seven", "Diamond");
        // A losing spin only takes the bets: 140 - 5 = 135 and 28 - 2 = 26.
        Assert.Equal("135 26", Balances());
        Assert.False(R.winAnimation.activeSelf);
        Assert.Equal(135, Reload().GoldBars);
        // The prize at 0, the sprite before it at -85, the next three at 85, 170, 255, wrapping over five.
        Assert.Equal("170 255 -85 0 85", Stops(0));
        // Reel 1 stopped on object 0 and reel 2 on object 4, so those sit at 0 and the ones before
        // them at -85.
        Assert.Equal("0 85 170 255 -85", Stops(1));
        Assert.Equal("85 170 255 -85 0", Stops(2));
    }

    [Fact]
    public void WheelDialogOkHidesIt()
    {
        Open(cUI.UI.grandWheel);
        Click("wheel_ok");
        Assert.False(On("wheel_diamond_dialog"));
    }
}
