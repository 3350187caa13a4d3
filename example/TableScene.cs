// The table (mainMenu) scene: stands in for the engine's scene file; only what the table's scripts look up or bind.
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using B = Build;

public static class TableScene
{
    public static void Build()
    {
        // The originals that spawns copy, all hidden: coin types, three variants of each prize, markers.
        var refs = B.Add<pInactiveReferences>("inactive_references");
        // Fields with these names get one hidden object each, as do fields starting with coinType;
        // StartsWith is case-sensitive, so PrizeBox lands here and not among the prize variants.
        var named = new List<string> { "potion", "spinToken", "pfx_prizeSpawn", "pfx_prizeCollect", "PrizeBox", "collectZone" };
        // GetFields returns the public instance fields; a field that matches none of the rules
        // below is left unset.
        foreach (FieldInfo f in typeof(pInactiveReferences).GetFields())
        {
            if (f.Name.StartsWith("prize"))
            {
                var variants = new List<GameObject>();
                // Each prize field gets a list of three hidden children named after it with 0, 1
                // and 2 appended, so the field must accept a List<GameObject>.
                for (int i = 0; i < 3; i++) variants.Add(B.Off(B.Obj(f.Name + i, refs.gameObject)));
                f.SetValue(refs, variants);
            }
            else if (f.Name.StartsWith("coinType") || named.Contains(f.Name)) f.SetValue(refs, B.Off(B.Obj(f.Name, refs.gameObject)));
        }
        // PrizeBox goes 3 up and collectZone to (2, -3); both are hidden markers whose positions
        // the spawn code reads.
        refs.PrizeBox.transform.localPosition = new Vector3(0, 3, 0);
        refs.collectZone.transform.localPosition = new Vector3(2, -3, 0);

        // Before the collected coin, which uses the spawner's links when it is switched on.
        B.Add<eSpawnerSceneLoad>("spawner");

        // Each dev button is an active child named after its script, so a click on a name such as
        // SpawnCar reaches it through GameObject.Find.
        var dev = B.Obj("dev_buttons");
        B.Add<SpawnBlitz>("SpawnBlitz", dev); B.Add<SpawnBonus>("SpawnBonus", dev); B.Add<SpawnBoomBox>("SpawnBoomBox", dev);
        B.Add<SpawnCandy>("SpawnCandy", dev); B.Add<SpawnCar>("SpawnCar", dev); B.Add<SpawnChocolates>("SpawnChocolates", dev);
        B.Add<SpawnClock>("SpawnClock", dev); B.Add<SpawnComet>("SpawnComet", dev); B.Add<SpawnDollar>("SpawnDollar", dev);
        B.Add<SpawnJester>("SpawnJester", dev); B.Add<SpawnJoker>("SpawnJoker", dev); B.Add<SpawnKarma>("SpawnKarma", dev);
        B.Add<SpawnKarmaPotion>("SpawnKarmaPotion", dev); B.Add<SpawnMonkey>("SpawnMonkey", dev); B.Add<SpawnPanda>("SpawnPanda", dev);
        B.Add<SpawnPenguin>("SpawnPenguin", dev); B.Add<SpawnPortal>("SpawnPortal", dev); B.Add<SpawnPrize>("SpawnPrize", dev);
        B.Add<SpawnPuppy>("SpawnPuppy", dev); B.Add<SpawnSpinToken>("SpawnSpinToken", dev); B.Add<SpawnXP>("SpawnXP", dev);
        B.Add<SpawnDROP>("SpawnDROP", dev); B.Add<SpawnEDGE>("SpawnEDGE", dev); B.Add<SpawnRAND>("SpawnRAND", dev);
        B.Add<ResetTable>("ResetTable", dev); B.Add<SpawnEventAward>("SpawnEventAward", dev);
        // The name encodes the ids: prize 1, colour 2; SpawnPrize_10_0 sets only prizeId and
        // leaves colorId at its default.
        var prize = B.Add<eSpawnPrize>("SpawnPrize_1_2", dev);
        prize.prizeId = 1;
        prize.colorId = 2;
        B.Add<eSpawnPrize>("SpawnPrize_10_0", dev).prizeId = 10;

        var hud = B.Add<pHudReferences>("hud_references");
        hud.coins = B.Label("hud_coins", hud.gameObject);
        hud.potions = B.Label("hud_potions", hud.gameObject);
        // The event reward button starts hidden; the HUD labels stay visible.
        hud.eventRewardBtn = B.Off(B.Obj("event_reward_btn", hud.gameObject));

        // Found by name, so it stays active; its labels are empty until the menu is shown.
        var menu = B.Add<pMenuRefs>("menu_references");
        menu.coins = B.Label("menu_coins", menu.gameObject);
        menu.bucks = B.Label("menu_bucks", menu.gameObject);
        menu.spinTokens = B.Label("menu_spin_tokens", menu.gameObject);
        menu.goldbars = B.Label("menu_goldbars", menu.gameObject);
        menu.potions = B.Label("menu_potions", menu.gameObject);

        // The cat moves between two root markers at x -3 and 3 over 4 s and sends MovementFinished
        // to its own object when it arrives.
        var cat = B.Add<TweenTransform>("cat");
        cat.gameObject.AddComponent<CatMovement>();
        cat.from = B.Obj("cat_point_a", null, -3, 0).transform;
        cat.to = B.Obj("cat_point_b", null, 3, 0).transform;
        cat.duration = 4;
        cat.eventReceiver = cat.gameObject;
        cat.callWhenFinished = "MovementFinished";

        // The fence starts at y -1 and moves toward y 1 while scaling toward half its width, both
        // at speed 1.
        var fence = B.Add<FenceMoveUpDown>("fence", null, 0, -1);
        fence.ySpeed = 1;
        fence.targetY = 1;
        fence.targetScaleX = 0.5f;
        fence.scaleSpeed = 1;

        // The table camera starts at a 60 degree field of view, which AnimateFOV then changes.
        var cam = B.Add<Camera>("table_camera");
        cam.fov = 60;
        cam.gameObject.AddComponent<AnimateFOV>();

        var bats = B.Add<eAnimateBats>("bats");
        bats.leftBat = B.Obj("bat_left", bats.gameObject);
        bats.rightBat = B.Obj("bat_right", bats.gameObject);
        // Only the left bat's tween reports AnimationEnd to the bats object; the right one has no
        // receiver.
        var left = bats.leftBat.AddComponent<TweenPosition>();
        left.eventReceiver = bats.gameObject;
        left.callWhenFinished = "AnimationEnd";
        bats.rightBat.AddComponent<TweenPosition>();

        var boxes = B.Add<eAnimateBoxes>("boxes");
        // The box lights' parent is the object eAnimateBoxes works on.
        boxes.parent = B.Obj("box_lights", boxes.gameObject);

        var bulbs = B.Add<eZombieBulbAnimation>("bulbs");
        bulbs.bulbs = new[] { B.Obj("bulb1", bulbs.gameObject), B.Obj("bulb2", bulbs.gameObject), B.Obj("bulb3", bulbs.gameObject) };

        B.Add<DisableLight>("light");

        // The collected coin starts at x -1 with a rigidbody and a mesh collider, and its face is
        // a child object.
        var coin = B.Add<CoinFloatAway>("collected_coin", null, -1, 0);
        coin.gameObject.AddComponent<Rigidbody>();
        coin.gameObject.AddComponent<MeshCollider>();
        B.Obj("coin_face", coin.gameObject);

        // The four timer labels are empty until eEventTimer writes the countdown.
        var timer = B.Add<eEventTimer>("event_timer");
        timer.daysLbl = B.Label("days", timer.gameObject);
        timer.hoursLbl = B.Label("hours", timer.gameObject);
        timer.minsLbl = B.Label("mins", timer.gameObject);
        timer.secsLbl = B.Label("secs", timer.gameObject);
    }
}
