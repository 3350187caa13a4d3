/*
 * Handles a click in a quest card's prize dialog. A coin-score prize hides the coin dialog and its
 * blocker, logs the purchase attempt and the bank opening, buys a bronze key and refreshes the
 * card labels. Any other prize type sets the quest as the screen to return to on close, then
 * switches to the screen for that prize. For a chip, SetUpgradesSnapInfo needs to be called before
 * the click so the coin lab opens on the right tab and item.
 */
using UnityEngine;

public class eDialogPrizeClick : MonoBehaviour {
    public PrizeType type = PrizeType.prize;
    private UpgradeType snapTab;
    private int idToSnap;

    public enum PrizeType {
        prize = 0,
        chip = 1,
        Diamond = 2,
        CoinScore = 3,
        SpinWheel = 4,
        SpinSlot = 5,
        Potion = 6,
    }

    public void SetUpgradesSnapInfo(UpgradeType tab_, int id) {
        snapTab = tab_;
        idToSnap = id;
    }

    public void OnClick() {
        if (type == PrizeType.CoinScore) {
            pQuestDialogReferences questDialogRef = GameObject.Find("quest_dialogs_references").GetComponent<pQuestDialogReferences>();
            NGUITools.SetActive(questDialogRef.CoinDialog, false);
            NGUITools.SetActive(questDialogRef.blocker, false);
            cAnalyticsInterface.QuestCellPurchaseTry(cQuestCard.cellRevealedId);
            cUI.sender = cUI.UI.questCard;
            cAnalyticsInterface.BankOpen();
            int key = gEconomy.questCardsList[gSimulation.currentTier].cellsList[cQuestCard.cellRevealedId - 1].key;
            cShop.BuyBronzeKey();
            cQuestCard.RefreshLabels();
        } else {
            cUI.redirectOnCloseUI = cUI.UI.quest;
            gSimulation.isRedirectedToQuest = true;
            cUI.sender = cUI.UI.questCard;


            if (type == PrizeType.prize) {
                cUI.SetUI(cUI.UI.prizeCabinet);
            } else if (type == PrizeType.chip) {
                // Passes the tab and id stored by SetUpgradesSnapInfo; without an earlier call,
                // both hold their default values.
                cCoinLab.SetTabToOpen(snapTab, idToSnap);
                cUI.SetUI(cUI.UI.coinLab);
            } else if (type == PrizeType.Diamond) {
                // Both Diamond and SpinSlot open the slot machine.
                cUI.SetUI(cUI.UI.slotMachine);
            } else if (type == PrizeType.SpinWheel) {
                cUI.SetUI(cUI.UI.grandWheel);
            } else if (type == PrizeType.SpinSlot) {
                cUI.SetUI(cUI.UI.slotMachine);
            } else if (type == PrizeType.Potion) {
                // Potion reverses the return-to-quest settings made above and goes to the main
                // menu instead.
                cAudio.UpdateMusicOnQuestScene(false);
                cUI.redirectOnCloseUI = cUI.UI.none;
                gSimulation.isRedirectedToQuest = false;
                cUI.sender = cUI.UI.none;
                cUI.SetUI(cUI.UI.mainMenu);
            }
        }
    }
}
