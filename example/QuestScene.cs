// Stands in for the quest scene file and the QuestCard prefab: the quest map's islands, its reward dialogs, and the card.
using System.Collections.Generic;
using UnityEngine;
using B = Build;

public static class QuestScene
{
    public static void Build()
    {
        B.Add<eQuestSceneLoad>("quest_scene");

        // The map: twelve islands in three rows, done, current or locked by the saved progress.
        var refs = B.Add<pQuestReferences>("quest_references");
        GameObject map = refs.gameObject;
        refs.questIslands = new eQuestIslandClick[12];
        for (int i = 0; i < 12; i++)
        {
            var island = B.Add<eQuestIslandClick>("island_" + (i + 1), map, -300 + i % 4 * 200, 200 - i / 4 * 200);
            island.QuestID = i + 1;
            island.backgroundSprite = B.Sprite("background", island.gameObject, "island");
            island.completedSprite = B.Sprite("completed", island.gameObject, "island_done");
            B.Off(island.completedSprite.gameObject);
            island.QuestLocked = B.Sprite("locked", island.gameObject, "lock");
            island.QuestNumber = B.Label("number", island.gameObject);
            island.gameObject.AddComponent<BoxCollider>();
            refs.questIslands[i] = island;
        }
        refs.CrownObject = B.Sprite("crown", map, "crown").gameObject;
        refs.EagleObject = B.Sprite("eagle", map, "eagle").gameObject;
        refs.EagleObject.AddComponent<TweenPosition>();
        refs.FishObject = B.Obj("fish", map, 0, -300);
        B.Sprite("fish_sprite", refs.FishObject, "fish").gameObject.AddComponent<UISpriteAnimation>();

        // The reward dialogs, each with a button of its reward type; the coin dialog buys the next cell's key.
        var dialogs = B.Add<pQuestDialogReferences>("quest_dialogs_references");
        GameObject go = dialogs.gameObject;
        dialogs.blocker = B.Off(B.Obj("quest_blocker", go));
        dialogs.CoinDialog = Dialog(go, "coin", eDialogPrizeClick.PrizeType.CoinScore);
        dialogs.countCoins = B.Label("count_coins", dialogs.CoinDialog);
        dialogs.prizesDialog = Dialog(go, "prize", eDialogPrizeClick.PrizeType.prize);
        dialogs.count = B.Label("count_prizes", dialogs.prizesDialog);
        dialogs.upgradesDialog = Dialog(go, "upgrades", eDialogPrizeClick.PrizeType.chip);
        dialogs.upgradeNowClickScript = dialogs.upgradesDialog.transform.GetChild(0).GetComponent<eDialogPrizeClick>();
        dialogs.diamondDialog = Dialog(go, "diamond", eDialogPrizeClick.PrizeType.Diamond);
        dialogs.countDiamonds = B.Label("count_diamonds", dialogs.diamondDialog);
        dialogs.wheelDialog = Dialog(go, "wheel", eDialogPrizeClick.PrizeType.SpinWheel);
        dialogs.slotDialog = Dialog(go, "slot", eDialogPrizeClick.PrizeType.SpinSlot);
        dialogs.PotionDialog = Dialog(go, "potion", eDialogPrizeClick.PrizeType.Potion);
    }

    // An inactive dialog NAME_dialog with its button NAME_dialog_button.
    static GameObject Dialog(GameObject parent, string name, eDialogPrizeClick.PrizeType type)
    {
        GameObject dialog = B.Off(B.Obj(name + "_dialog", parent));
        B.Add<eDialogPrizeClick>(name + "_dialog_button", dialog, 0, -100).type = type;
        return dialog;
    }

    // The QuestCard prefab: six cells, each with its cost, one image per reward type and a tick;
    // the bottom bar's coins and bucks; the close button.
    public static GameObject BuildCard()
    {
        var card = B.Add<cQuestCardBuilder>("QuestCard").gameObject;
        var cells = card.AddComponent<pQuestCardReferences>();
        cells.cellsList = new List<GameObject>();
        for (int i = 0; i < 6; i++)
        {
            var cell = B.Add<pQuestCellReferences>("cell_" + (i + 1), card, -200 + i % 3 * 200, 100 - i / 3 * 200);
            GameObject c = cell.gameObject;
            cell.costLabel = B.Label("cost", c);
            cell.prizeImage = B.Sprite("prize_image", c, "prize");
            cell.chipImage = B.Sprite("chip_image", c, "chip");
            cell.Diamondimage = B.Sprite("diamond_image", c, "diamond");
            cell.coinImage = B.Sprite("coin_image", c, "coin");
            cell.SpecialImage = B.Sprite("special_image", c, "wheel");
            cell.goldBarImage = B.Sprite("gold_bar_image", c, "gold_bar");
            cell.buckImage = B.Sprite("buck_image", c, "buck");
            cell.greenTick = B.Sprite("green_tick", c, "tick");
            cells.cellsList.Add(c);
        }
        var bar = B.Add<pQuestCardBottomBarReferences>("bottom_bar", card, 0, -300);
        bar.currentBonusCoins = B.Label("coins", bar.gameObject);
        bar.currentPartyBucks = B.Label("bucks", bar.gameObject);
        B.Add<eQuestCardCloseClick>("card_close", card, 300, 300);
        return card;
    }
}
