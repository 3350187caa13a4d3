/*
 * Tests the quest map and its card by reading sprite states: Look turns an island into letters and
 * Cells turns the shown card into costs and sprite names. Each test sets P.CurrentQuestCard before
 * Open, because the map is built from it on opening. Cells are bought with Paid, which completes a
 * bronze-key purchase without the store, and reloading P shows what was saved.
 */
using UnityEngine;
using Xunit;

// The quest map: islands, the quest card and its bronze-key cells, the reward dialogs.
public class QuestTests : Game
{
    /// <summary>
    /// Islands are counted from 1, the list from 0.
    /// </summary>
    static eQuestIslandClick Island(int n) => cQuest.refs.questIslands[n - 1];

    // What an island shows: b background, c completed, l lock, then its number when shown.
    static string Look(int n)
    {
        // For example a completed first island gives "c1", the current third island "b3", and a
        // locked one with its number hidden "l".
        var i = Island(n);
        return (i.backgroundSprite.gameObject.activeSelf ? "b" : "") + (i.completedSprite.gameObject.activeSelf ? "c" : "")
            + (i.QuestLocked.gameObject.activeSelf ? "l" : "") + (i.QuestNumber.gameObject.activeSelf ? i.QuestNumber.text : "");
    }

    // Each shown cell of the card on show: its cost and the sprites shown in it.
    static string Cells()
    {
        string s = "";
        foreach (GameObject c in cQuestCard.card.GetComponent<pQuestCardReferences>().cellsList)
        {
            // Hidden cells are skipped, so a card with fewer cells gives a shorter string.
            if (!c.activeSelf) continue;
            s += c.GetComponent<pQuestCellReferences>().costLabel.text;
            for (int k = 0; k < c.transform.childCount; k++)
            {
                GameObject o = c.transform.GetChild(k).gameObject;
                // Only active children with a UISprite count, in child order; a bought cell adds
                // "tick" after its symbol.
                if (o.activeSelf && o.GetComponent<UISprite>() != null) s += " " + o.GetComponent<UISprite>().spriteName;
            }
            s += ", ";
        }
        return s;
    }

    /// <summary>
    /// The first card: four cells costing 1 to 4.
    /// </summary>
    const string Card1 = "1 wheel, 2 gold_bar, 3 buck, 4 prize, ";

    [Fact]
    public void IslandsShowDoneCurrentAndLocked()
    {
        // With card 3 current, islands 1 and 2 show completed, 3 is current and 4 is locked with
        // no number.
        P.CurrentQuestCard = 3;
        Open(cUI.UI.quest);
        Assert.Equal("c1 c2 b3 l", string.Join(" ", Look(1), Look(2), Look(3), Look(4)));
        // Only the current island carries a TweenScale pulse.
        Assert.NotNull(Island(3).GetComponent<TweenScale>());
        Assert.Null(Island(2).GetComponent<TweenScale>());
        // A refresh mid-pulse pulses again from the island's own scale, not the enlarged one.
        Wait(0.2f);
        Island(3).RefreshQuestState();
        Wait(0.9f);
        Assert.Equal(1f, Island(3).transform.localScale.x, 3);
    }

    [Fact]
    public void IslandsElevenTwentyOneAndPastSeventy()
    {
        // With card 12, island 11 shows only its background while 12 shows background and number.
        P.CurrentQuestCard = 12;
        Open(cUI.UI.quest);
        Assert.Equal("c1 b b12", string.Join(" ", Look(1), Look(11), Look(12)));
        P.CurrentQuestCard = 4;
        Open(cUI.UI.quest);
        Assert.Equal("l b", Look(5) + " " + Look(11));
        // An island past 70 shows only its background and no crown.
        Island(5).QuestID = 71;
        Island(5).RefreshQuestState();
        Assert.Equal("b", Look(5));
        Assert.False(On("crown"));
    }

    [Fact]
    public void IslandClickOpensCardOnlyWhenOpenAndNotDragged()
    {
        Open(cUI.UI.quest);
        // Island 2 is locked for a new player, so two clicks open no card; 0.3 s later its scale
        // is back to 1.
        Click("island_2");
        Frames(2);
        Click("island_2");
        Assert.False(On("QuestCard(Clone)"));
        Wait(0.3f);
        Assert.Equal(1f, Island(2).transform.localScale.x, 3);
        // A drag before the click stops the card from opening; OnPress(false) ends the drag so the
        // next click opens it.
        Go("island_1").SendMessage("OnDrag", new Vector2(0, 10));
        Click("island_1");
        Assert.False(On("QuestCard(Clone)"));
        Go("island_1").SendMessage("OnPress", false);
        Click("island_1");
        Assert.True(On("QuestCard(Clone)"));
        Assert.Equal(cUI.UI.questCard, cUI.activeId);
        // The economy entry at index 1 holds the four cells that Cells then reads.
        Assert.Equal(4, gEconomy.questCardsList[1].questCells);
        Assert.Equal(Card1, Cells());
        Assert.True(On("coin_dialog") && On("quest_blocker"));
        // The count follows the next cell's cost in Card1: 1 now, 2 after one cell is bought.
        Assert.Equal("1", Label("count_coins"));
    }

    [Fact]
    public void BronzeKeyUnlocksNextCellAndSaves()
    {
        Open(cUI.UI.quest);
        Click("island_1");
        Paid("bronzekey_d0_v1");
        Frames(1);
        // Buying the first cell, a wheel, brings up the wheel dialog over the card.
        Assert.True(On("wheel_dialog") && On("quest_blocker"));
        Assert.Equal(Card1.Replace("wheel", "wheel tick"), Cells());
        Assert.Equal("2", Label("count_coins"));
        // The bought cell is already on disk, not only in memory.
        Assert.Equal(1, Reload().UnlockedQuestCells);
    }

    [Fact]
    public void CompletedCardClosesAndMapAdvances()
    {
        Open(cUI.UI.quest);
        Click("island_1");
        for (int i = 0; i < 4; i++)
        {
            Paid("bronzekey_d0_v1");
            Frames(1);
        }
        // Four keys finish card 1: the card moves to 2, bought cells reset to 0 and potions go
        // from the starting 1 to 3.
        Assert.Equal((2, 0, 3), (P.CurrentQuestCard, P.UnlockedQuestCells, P.InstantKarmaCount));
        Assert.Equal("1 wheel tick, 2 gold_bar tick, 3 buck tick, 4 prize tick, ", Cells());
        Click("card_close");
        Assert.False(On("QuestCard(Clone)") || On("coin_dialog") || On("quest_blocker"));
        Assert.Equal(cUI.UI.quest, cUI.activeId);
        Assert.Equal("c1 b2", Look(1) + " " + Look(2));
        // Right after closing, island 1 shows "c1"; one second later its number reads "4/4".
        Wait(1);
        Assert.Equal("c4/4", Look(1));
        Assert.Equal(2, Reload().CurrentQuestCard);
    }

    static pQuestDialogReferences Dialogs() => Go("quest_dialogs_references").GetComponent<pQuestDialogReferences>();

    [Fact]
    public void RewardDialogButtons()
    {
        Open(cUI.UI.quest);
        // The dialog is switched on by hand; its button loads the slot machine and marks the way
        // back to the quest.
        Dialogs().diamondDialog.SetActive(true);
        Click("diamond_dialog_button");
        Assert.Equal("slotMachine", Application.loadedLevelName);
        Assert.True(cUI.redirectOnCloseUI == cUI.UI.quest && gSimulation.isRedirectedToQuest);
        Open(cUI.UI.quest);
        Dialogs().PotionDialog.SetActive(true);
        Click("potion_dialog_button");
        Assert.Equal("mainMenu", Application.loadedLevelName);
        // The potion button leads to the main menu with both return marks cleared.
        Assert.False(cUI.redirectOnCloseUI != cUI.UI.none || gSimulation.isRedirectedToQuest);
        Open(cUI.UI.quest);
        Click("island_1");
        // With no store payment, buying a key from the card's coin dialog fails: the dialog
        // closes, the card is recorded as sender, and the error dialog follows.
        Assert.Equal("com.lorrevex.zombie.dozer.coin.monster.gp.bronzekey_d0_v1", Pay("coin_dialog_button").pid);
        Assert.False(On("coin_dialog"));
        Assert.Equal(cUI.UI.questCard, cUI.sender);
        ErrorShown();
    }
}
