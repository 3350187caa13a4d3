/*
 * Drives the game from xUnit by booting the loaded scenes once per process, then giving each test
 * a new player and cleared static state. Time advances only through PlayerLoop.Run, so every
 * helper that acts (Open, Click, Wait) also runs frames before the test asserts. Objects are found
 * by name among active ones, buttons are pressed with SendMessage("OnClick"), and store results
 * are injected or caught rather than paid. Tests run one at a time because they all share these
 * statics and the single player file.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Plays the game as the host does: boots once, then each test starts from a new player and opens its screen.
public abstract class Game : IDisposable
{
    /// <summary>
    /// Null until the first test boots; being static, the boot runs once for all test classes, and
    /// the level it reached stays recorded for TableTests to check.
    /// </summary>
    protected static string BootLevel;

    protected Game()
    {
        if (BootLevel == null)
        {
            Scenes.Register();
            Application.LoadLevel("boot");
            // At most 100 frames, that is 2 seconds of game time, for the boot scene to hand over
            // to mainMenu; if it never does, BootLevel keeps whatever level is loaded and the boot
            // test fails.
            for (int i = 0; i < 100 && Application.loadedLevelName != "mainMenu"; i++) Frames(1);
            // One more frame, as Open does, so the menu just loaded runs its first frame before
            // any test uses it.
            Frames(1);
            BootLevel = Application.loadedLevelName;
        }
        // The file is deleted before the instance is dropped, so the next read of P builds a new
        // player rather than the previous test's.
        File.Delete(Path.Combine(Application.persistentDataPath, "prefs.xml"));
        cMasterPrefs.Instance = null;
        cHudDialogs.CloseDialog();
        cHudDialogs.DisableWaiter();
        // These statics outlive scene loads, so without this reset a bet level, a running spin, a
        // redirect or a quest flag from an earlier test would carry over.
        cSlot.betGoldFactorIndex = cSlot.betBucksFactorIndex = 0;
        cSlot.isSpinning = false;
        cShop.isFreeShopRedirect = false;
        cShop.SetCameraSnap(ShopCameraSnapTabs.none);
        gSimulation.bundleItemsInBuyQueue = null;
        gSimulation.isMenuOpened = false;
        cQuest.isNewCardUnlocked = cQuest.isNewCompleted = false;
        cUI.redirectOnCloseUI = cUI.sender = cUI.UI.none;
        cDevSpawner.ResetTable();
        // Also clears a sale left by an earlier test; xUnit calls Dispose again after each test.
        Dispose();
    }

    /// <summary>
    /// Resetting the end time undoes Sale.
    /// </summary>
    public void Dispose() { cEventsManager.eventEndTime = default; }

    /// <summary>
    /// Read on every use, so after Instance is set to null the next use gives the player loaded
    /// again.
    /// </summary>
    protected static cMasterPrefs P => cMasterPrefs.Instance;

    protected static void Sale() { cEventsManager.eventEndTime = DateTime.Now.AddDays(1); }

    /// <summary>
    /// Each frame is 0.02 seconds of game time: Frames(2) runs 0.04 s.
    /// </summary>
    protected static void Frames(int n) { PlayerLoop.Run(0.02f * n); }

    protected static void Wait(float seconds) { PlayerLoop.Run(seconds); }

    // The screen, then two frames: the load, then the new scene's Starts.
    protected static void Open(cUI.UI ui)
    {
        cUI.SetUI(ui);
        Frames(2);
        // Scene names must equal the enum names, for example cUI.UI.shop loads "shop".
        Assert.Equal(ui.ToString(), Application.loadedLevelName);
    }

    protected static GameObject Go(string name)
    {
        GameObject go = GameObject.Find(name);
        // GameObject.Find sees only active objects, so a hidden object fails here with its name in
        // the message.
        Assert.True(go != null, "no active " + name);
        return go;
    }

    protected static bool On(string name) => GameObject.Find(name) != null;

    protected static void Click(string name)
    {
        Go(name).SendMessage("OnClick");
        Frames(1);
    }

    protected static string Label(string name) => Go(name).GetComponent<UILabel>().text;

    protected static Vector3 Pos(string name) => Go(name).transform.position;

    // Clicks a buy button and catches the unpaid answer: the product asked for, and whether the waiter showed meanwhile.
    protected static (string pid, bool waiter) Pay(string button)
    {
        string pid = null;
        bool waiter = false;
        // The catcher goes in first and the existing listeners after it, so the waiter is read
        // before they run; pid stays null if the click starts no purchase.
        var store = MSShopManager.purchaseFailedListeners;
        MSShopManager.purchaseFailedListeners = r => { pid = r.productId; waiter = On("waiter"); };
        MSShopManager.purchaseFailedListeners += store;
        try { Click(button); }
        finally { MSShopManager.purchaseFailedListeners = store; }
        return (pid, waiter);
    }

    protected static void Paid(string product)
    {
        // Calls the completion handler directly with the full store id, as if the store had been
        // paid.
        cShop.PurchaseComplete(new MSShopTranResult { productId = "com.lorrevex.zombie.dozer.coin.monster.gp." + product });
    }

    // The saved player, read again from disk.
    protected static cMasterPrefs Reload()
    {
        cMasterPrefs.Instance = null;
        return P;
    }

    protected static void ErrorShown(string dialog = "error_dialog")
    {
        var hud = Go("hud_dialogs_references").GetComponent<pHudDialogsReferences>();
        // An open error dialog must come with the blocker and without the waiter; after its OK
        // button both are gone and no dialog id remains.
        Assert.True(On(dialog) && hud.blocker.activeSelf && !hud.waiter.activeSelf);
        Click(dialog == "error_dialog" ? "error_ok" : "google_login_ok");
        Assert.False(On(dialog) || hud.blocker.activeSelf);
        Assert.Equal(mHudDialogs.DialogId.none, cHudDialogs.currentDialogId);
    }
}
