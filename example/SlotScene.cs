// Stands in for the slotMachine scene file: the slot machine's reels, labels, buttons, dialogs and animations.
using UnityEngine;
using B = Build;

public static class SlotScene
{
    /// <summary>
    /// Each symbol is the name, the sprite and the tag of one of every reel's five children, in
    /// this order.
    /// </summary>
    static readonly string[] symbols = { "Seven", "Bar", "Cherry", "GoldBar", "Diamond" };

    public static void Build()
    {
        var refs = B.Add<pSlotReferences>("slot_references");
        GameObject root = refs.gameObject;

        refs.reels = new eRotateReel[3];
        for (int i = 0; i < 3; i++)
        {
            // The reels sit at x -150, 0 and 150 and are tagged Reel1 to Reel3.
            var reel = B.Add<eRotateReel>("reel" + (i + 1), root, -150 + i * 150, 0);
            reel.tag = "Reel" + (i + 1);
            reel.reelObjects = new GameObject[5];
            for (int s = 0; s < 5; s++)
            {
                GameObject sprite = B.Sprite(symbols[s], reel.gameObject, symbols[s]).gameObject;
                // The five symbols stack 85 apart at y -85, 0, 85, 170 and 255, with Seven lowest.
                sprite.transform.localPosition = new Vector3(0, -85 + s * 85, 0);
                sprite.tag = symbols[s];
                reel.reelObjects[s] = sprite;
            }
            refs.reels[i] = reel;
        }

        refs.goldBarsLbl = B.Label("gold_bars", root);
        refs.bucksLbl = B.Label("bucks", root);
        refs.betGoldLbl = B.Label("bet_gold", root);
        refs.betBucksLbl = B.Label("bet_bucks", root);

        // The spin button and the handle share one script, told apart only by type.
        B.Add<eSpinSlotMachineClick>("spin_button", root).type = eSpinSlotMachineClick.Type.btn;
        var handle = B.Add<eSpinSlotMachineClick>("handle", root);
        handle.type = eSpinSlotMachineClick.Type.handle;
        // The handle turns from -60 degrees over 0.4 s; it stays still until a script enables the
        // tween.
        refs.handle = Tween<TweenRotation>(handle.gameObject, 0.4f);
        refs.handle.from = new Vector3(0, 0, -60);
        B.Add<eBet>("bet_button", root);
        B.Add<eBetBucks>("bet_bucks_button", root);

        // The win animation: scale in, then rotation, fade and move, then the boxes, the label and the stars.
        GameObject win = B.Off(B.Obj("win_animation", root));
        // The animation script sits on the hidden win object, which is also the receiver of every
        // tween's finish message below.
        var anim = win.AddComponent<SlotMachineWInAnimation>();
        anim.winSprite = B.Sprite("win_sprite", win, "win").gameObject;
        anim.winSprite.transform.localPosition = new Vector3(0, 80, 0);
        // The win sprite grows from a tenth of its size in 0.3 s, then its finish message starts
        // the rotation.
        var scale = Tween<TweenScale>(anim.winSprite, 0.3f);
        scale.from = new Vector3(0.1f, 0.1f, 1);
        Finish(scale, win, "PlayWinRotation");
        // The rotation swings between -20 and 20 degrees, 0.1 s each way, until something stops
        // it.
        var rotation = Tween<TweenRotation>(anim.winSprite, 0.1f);
        rotation.from = new Vector3(0, 0, -20);
        rotation.to = new Vector3(0, 0, 20);
        rotation.style = UITweener.Style.PingPong;
        Tween<TweenAlpha>(anim.winSprite, 0.2f).to = 0.3f;
        // The move starts from the sprite's own position (0, 80) and lifts it 60 up in 0.3 s
        // before the boxes are shown.
        var move = Tween<TweenPosition>(anim.winSprite, 0.3f);
        move.from = new Vector3(0, 80, 0);
        move.to = new Vector3(0, 140, 0);
        Finish(move, win, "ShowBoxes");
        anim.boxes = B.Off(B.Obj("boxes", win));
        anim.winBoxLeft = Box("win_box_left", anim.boxes);
        anim.winBoxRight = Box("win_box_right", anim.boxes);
        // Both boxes fade in from 0 over 0.3 s, but only the left one's tween sends ShowWinLabel,
        // so the label appears once.
        Finish(anim.winBoxLeft.GetComponent<TweenAlpha>(), win, "ShowWinLabel");
        refs.winLbl = B.Label("win_label", win);
        // refs.winLbl and anim.label are the same object, which starts hidden.
        anim.label = B.Off(refs.winLbl.gameObject);
        anim.winShine = B.Off(B.Sprite("win_shine", win, "shine").gameObject);
        // The stars belong to the scene references, not to the animation script, though they live
        // under the win object.
        refs.stars = B.Off(B.Obj("stars", win));
        refs.winAnimation = win;

        // The pay table slides in from the right over its touch blocker.
        refs.payTable = B.Add<ePayTableDlg>("paytable", root);
        refs.payTable.touchBlocker = B.Off(B.Obj("paytable_blocker", refs.payTable.gameObject));
        // The pay table dialog starts hidden at x 690, off to the right; its 0.25 s position tween
        // slides it in.
        refs.payTable.payTableDlg = B.Off(B.Obj("paytable_dialog", refs.payTable.gameObject, 690));
        refs.payTable.payTableAnimTween = Tween<TweenPosition>(refs.payTable.payTableDlg, 0.25f);
        B.Add<ePayTable>("paytable_button", root);
        B.Add<ePayTableDlgOk>("paytable_ok", refs.payTable.payTableDlg);

        refs.blocker = B.Off(B.Obj("blocker", root));
        refs.diamondDialog = Dialog("diamond_dialog", root, "Three diamonds! You won bucks.");
        B.Add<eOkBtnClick>("diamond_ok", refs.diamondDialog);
        refs.moreGoldBarsDialog = Dialog("more_goldbars_dialog", root, "Not enough gold bars.");
        B.Add<eMoreGoldBarDialogOKClick>("more_goldbars_ok", refs.moreGoldBarsDialog);
        B.Add<eMoreGoldBarsDialogClose>("more_goldbars_close", refs.moreGoldBarsDialog);
        refs.morePartyBucksDialog = Dialog("more_bucks_dialog", root, "Not enough party bucks.");
        B.Add<eMorePartyBucksDialogOKClick>("more_bucks_ok", refs.morePartyBucksDialog);
        B.Add<eMoreBucksDialogClose>("more_bucks_close", refs.morePartyBucksDialog);

        refs.comingSoon = Dialog("coming_soon", root, "Coming soon!");
        // Coming soon shrinks from 1.3 times its size in 0.3 s once its tween is played.
        Tween<TweenScale>(refs.comingSoon, 0.3f).from = new Vector3(1.3f, 1.3f, 1);
        // The two shop buttons share one script; type 0 is gold bars and type 1 is bucks, as their
        // names show.
        B.Add<eMoreGoldBarsOk>("shop_goldbars", root).type = 0;
        B.Add<eMoreGoldBarsOk>("shop_bucks", root).type = 1;
        B.Add<eSpin>("spin_wheel", root);
        B.Add<eSlotCloseClicked>("slot_close", root);

        // Last, so the reels have read their tags by the time it sets their start sprites.
        B.Add<eSlotSceneHelper>("slot_scene");
    }

    // A hidden dialog with its message.
    static GameObject Dialog(string name, GameObject parent, string text)
    {
        GameObject dialog = B.Off(B.Obj(name, parent));
        B.Label("message", dialog, text);
        return dialog;
    }

    // A tween that waits, disabled, until a script plays it.
    static T Tween<T>(GameObject go, float duration) where T : UITweener
    {
        // Disabling the tween right after adding it keeps it from running before a script plays
        // it.
        T tween = go.AddComponent<T>();
        tween.duration = duration;
        tween.enabled = false;
        return tween;
    }

    /// <summary>
    /// Each tween holds one receiver and one message, so a second call replaces the first.
    /// </summary>
    static void Finish(UITweener tween, GameObject receiver, string message)
    {
        tween.eventReceiver = receiver;
        tween.callWhenFinished = message;
    }

    static UISprite Box(string name, GameObject parent)
    {
        // Each box fades in from alpha 0 over 0.3 s once played.
        UISprite box = B.Sprite(name, parent, "win_box");
        Tween<TweenAlpha>(box.gameObject, 0.3f).from = 0;
        return box;
    }
}
