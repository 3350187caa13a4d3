/*
 * Tests the boot, the table's developer spawn buttons and its timed animations, and the saved
 * player. Animations are checked by advancing game time with Wait and reading positions, scales
 * and field of view at chosen moments, often within a range. Clones lists spawned root copies and
 * Flips counts how often objects switch on or off.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

// The start, the table's developer buttons and its animations, and the saved player.
public class TableTests : Game
{
    [Fact]
    public void StartOpensTableAndBilling()
    {
        // Boot must have reached the main menu within its 100 frames.
        Assert.Equal("mainMenu", BootLevel);
        Open(cUI.UI.grandWheel);
        // The boot objects and the dialog references stay active after another scene loads.
        Assert.True(On("boot") && On("hud_dialogs_references"));
        // Exactly one failure listener is registered at start; any purchase then fails and shows
        // the error dialog.
        Assert.Single(MSShopManager.purchaseFailedListeners.GetInvocationList());
        MSShopManager.StartPurchase("any");
        ErrorShown();
    }

    // The copies spawned on the table: name and position of each root clone.
    static List<(string, Vector3)> Clones()
    {
        var list = new List<(string, Vector3)>();
        // The list follows the order FindObjectsOfType returns, and the test below indexes into it
        // by that order.
        foreach (Transform t in Object.FindObjectsOfType(typeof(Transform)))
            if (t.parent == null && t.name.EndsWith("(Clone)")) list.Add((t.name, t.position));
        return list;
    }

    [Fact]
    public void SpawnerDropsEdgesRandomsAndResets()
    {
        Open(cUI.UI.mainMenu);
        var box = new Vector3(0, 3, 0);
        // The chosen prize and its spawn effect appear at the box point (0, 3, 0), and the pending
        // choice is cleared.
        Click("SpawnPrize_1_2");
        Click("SpawnDROP");
        Assert.Equal(new[] { ("prizeOne2(Clone)", box), ("pfx_prizeSpawn(Clone)", box) }, Clones());
        Assert.Null(cDevSpawner.nextSpawn);
        Click("SpawnPrize");
        // EDGE spawns at (2, -3, 0), adding clones 2 and 3.
        Click("SpawnEDGE");
        var edge = new Vector3(2, -3, 0);
        Assert.Equal(("coinTypePrize(Clone)", edge), Clones()[2]);
        Assert.Equal(("pfx_prizeSpawn(Clone)", edge), Clones()[3]);
        Click("SpawnRAND");
        var all = Clones();
        // RAND adds two more, making six; the fifth sits at the box point with a coinType or prize
        // name.
        Assert.Equal(6, all.Count);
        Assert.Equal(box, all[4].Item2);
        Assert.Matches("^(coinType|prize)", all[4].Item1);
        Click("ResetTable");
        Assert.Empty(Clones());
    }

    [Fact]
    public void EventRewardButtonShows()
    {
        Open(cUI.UI.mainMenu);
        Assert.False(On("event_reward_btn"));
        Click("SpawnEventAward");
        Assert.True(On("event_reward_btn") && P.ShouldShowEventRewardBtn);
        P.ShouldShowEventRewardBtn = false;
        // Rereads the flag, so clearing it hides the button again.
        cHud.UpdateBottomRightBtns();
        Assert.False(On("event_reward_btn"));
    }

    [Fact]
    public void CollectedCoinFloatsAwayAndGoes()
    {
        Open(cUI.UI.mainMenu);
        var coin = Go("collected_coin");
        // Kinematic with its collider off, the coin is moved only by its own animation: up 2.5 and
        // right 1.25 in the first second, gone between 4.8 s and 5.1 s.
        Assert.True(coin.GetComponent<Rigidbody>().isKinematic);
        Assert.False(coin.GetComponent<MeshCollider>().enabled);
        Vector3 start = coin.transform.position;
        Wait(1);
        Assert.Equal(2.5f, coin.transform.position.y - start.y, 2);
        Assert.Equal(1.25f, coin.transform.position.x - start.x, 2);
        Wait(3.8f);
        Assert.True(On("collected_coin"));
        Wait(0.3f);
        Assert.False(On("collected_coin"));
    }

    [Fact]
    public void FenceRisesNarrowsAndGoesBack()
    {
        Open(cUI.UI.mainMenu);
        Transform fence = Go("fence").transform;
        Wait(2.8f);
        // After 2.8 s the fence is up to at least 1 and narrowed to half or less.
        Assert.True(fence.position.y >= 1 && fence.localScale.x <= 0.5f);
        fence.gameObject.SendMessage("Reset");
        Wait(0.6f);
        // Within 0.6 s of Reset it is full width again and below 1, and by 2.8 s at -1 or lower;
        // StartMoveUp then brings it to about 0 in one second.
        Assert.True(fence.localScale.x >= 1 && fence.position.y < 1);
        Wait(2.2f);
        Assert.True(fence.position.y <= -1);
        fence.gameObject.SendMessage("StartMoveUp");
        Wait(1);
        Assert.InRange(fence.position.y, -0.1f, 0.1f);
    }

    [Fact]
    public void CameraZoomsInAndResets()
    {
        Open(cUI.UI.mainMenu);
        var cam = Go("table_camera");
        cam.SendMessage("ZoomIn");
        // Each ZoomIn takes 0.06 from the starting 60; 601 calls would take 36.06, but it stops at
        // 30.
        Assert.Equal(59.94f, cam.camera.fov, 3);
        for (int i = 0; i < 600; i++) cam.SendMessage("ZoomIn");
        Assert.Equal(30, cam.camera.fov);
        cam.SendMessage("Reset");
        Assert.Equal(60, cam.camera.fov);
    }

    [Fact]
    public void CatWalksAndTurnsBack()
    {
        Open(cUI.UI.mainMenu);
        var tween = Go("cat").GetComponent<TweenTransform>();
        Wait(2);
        // The cat crosses x 0 at about 2 s; by 4.1 s its tween runs from b back to a, facing a new
        // way, and it crosses again near 6.1 s.
        Assert.InRange(Pos("cat").x, -0.5f, 0.5f);
        Wait(2.1f);
        Assert.Equal("cat_point_b", tween.from.name);
        Assert.Equal("cat_point_a", tween.to.name);
        Assert.NotEqual(Quaternion.identity, tween.to.rotation);
        Wait(2);
        Assert.InRange(Pos("cat").x, -0.5f, 0.5f);
    }

    [Fact]
    public void BatsCrossAndSwapRows()
    {
        Open(cUI.UI.mainMenu);
        Wait(5);
        // At 5 s both bats are near the middle, the left one on the row at 350 and the right on
        // 250; by 11 s they have passed each other and swapped rows.
        Assert.InRange(Pos("bat_left").x, -20, 20);
        Assert.Equal(350, Pos("bat_left").y);
        Assert.InRange(Pos("bat_right").x, -20, 20);
        Assert.Equal(250, Pos("bat_right").y);
        Wait(6);
        Assert.True(Pos("bat_left").x < 0 && Pos("bat_right").x > 0);
        Assert.Equal(250, Pos("bat_left").y);
        Assert.Equal(350, Pos("bat_right").y);
    }

    // How many times each object switched on or off over that many frames.
    static int[] Flips(int frames, params GameObject[] gos)
    {
        // Compares each object's state before and after every frame, so one toggling every frame
        // over 40 frames counts 40.
        var flips = new int[gos.Length];
        for (; frames > 0; frames--)
        {
            var was = System.Array.ConvertAll(gos, g => g.activeSelf);
            Frames(1);
            for (int i = 0; i < gos.Length; i++) if (gos[i].activeSelf != was[i]) flips[i]++;
        }
        return flips;
    }

    [Fact]
    public void BoxesBlink()
    {
        Open(cUI.UI.mainMenu);
        // 40 frames are 0.8 s, in which the box lights switch 3 or 4 times.
        Assert.InRange(Flips(40, Go("box_lights"))[0], 3, 4);
    }

    [Fact]
    public void BulbsToggleEveryTick()
    {
        Open(cUI.UI.mainMenu);
        // 2250 frames are 45 s; every bulb must switch at least once and at most 150 times.
        foreach (int flips in Flips(2250, Go("bulbs").GetComponent<eZombieBulbAnimation>().bulbs))
            Assert.InRange(flips, 1, 150);
    }

    [Fact]
    public void LightHidesItself()
    {
        Open(cUI.UI.mainMenu);
        Assert.False(On("light"));
        Assert.True(On("bulbs"));
    }

    [Fact]
    public void EventTimerShowsZeros()
    {
        Open(cUI.UI.mainMenu);
        // One more frame lets the timer write its labels; with no sale set each shows "00".
        Frames(1);
        foreach (string name in new[] { "days", "hours", "mins", "secs" }) Assert.Equal("00", Label(name));
    }

    [Fact]
    public void SavedPrefsSurviveReload()
    {
        // A new player's coins, bucks, gold bars, tokens, potions, quest card and sound setting.
        Assert.Equal((100, 10, 20, 5, 1, 1, true), (P.Coins, P.Dollars, P.GoldBars, P.SpinTokens, P.InstantKarmaCount, P.CurrentQuestCard, P.AfxSoundOn));
        P.Coins = 1234;
        P.CurrentQuestCard = 7;
        P.UnlockedQuestCells = 2;
        P.AfxSoundOn = false;
        P.WriteToDisk();
        // Changed in memory after the write, so the reload must come from the file.
        P.Coins = 0;
        var saved = Reload();
        Assert.Equal((1234, 7, 2, false), (saved.Coins, saved.CurrentQuestCard, saved.UnlockedQuestCells, saved.AfxSoundOn));
    }
}
