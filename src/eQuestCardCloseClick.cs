/*
 * Closes the quest card and returns to the quest map. Then it runs each pending unlock or
 * completion step once, clearing that step's flag first.
 */
using UnityEngine;

public class eQuestCardCloseClick : MonoBehaviour {
    private pQuestReferences refs;

    private void Start() {
        Input.multiTouchEnabled = true;
    }

    private void OnClick() {
        cQuestCard.CloseCardGoBackToQuest();
        if (cQuest.isNewCardUnlocked) {
            cQuest.isNewCardUnlocked = false;
            cQuest.unlockNewQuestCard();
        }
        if (cQuest.isNewCompleted) {
            cQuest.isNewCompleted = false;
            cQuest.completedPrvsQuestCard();
        }
    }
}
