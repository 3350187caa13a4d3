/*
 * Drives one island button on the quest map. RefreshQuestState, called from Start, compares
 * QuestID with the current quest card and shows the island as passed, current with a looping
 * pulse, or locked. A click first plays a short grow-and-shrink tween. It then opens the quest
 * card only if no drag is flagged and the island is not past the current card. The refresh and the
 * click tweens share the scale saved on the first refresh, so Start must run before any click.
 */
using UnityEngine;

public class eQuestIslandClick : MonoBehaviour {
    public const string QUESTCARDPREFAB = "QuestCard";
    /// <summary>
    /// Set by any drag and cleared when the press is released; while it is set, a click does not
    /// open the card.
    /// </summary>
    private bool shouldIgnoreTouch;
    public int QuestID;
    public UISprite QuestLocked;
    public UILabel QuestNumber;
    public UISprite backgroundSprite;
    public UISprite completedSprite;
    private bool isScaleValueSet;
    private Vector3 originalScale;

    private void OnDrag(Vector2 delta) {
        shouldIgnoreTouch = true;
    }

    private void OnPress(bool isPressed) {
        if (!isPressed) {
            shouldIgnoreTouch = false;
        }
    }

    private void Start() {
        RefreshQuestState();
    }

    public void RefreshQuestState() {
        mQuestCard questCard = gEconomy.questCardsList[QuestID];

        // Removes every TweenScale left from an earlier pulse or click before the new state is
        // chosen.
        TweenScale[] tweenScaleArr = gameObject.GetComponents<TweenScale>();
        if (tweenScaleArr != null) {
            for (int count = 0; count < tweenScaleArr.Length; count++) {
                Destroy(tweenScaleArr[count]);
            }
        }

        // The island's own scale is kept from the first refresh and put back on every later one, so
        // a pulse cut off mid-way does not leave the island enlarged for the next pulse to start from.
        if (!isScaleValueSet) {
            originalScale = gameObject.transform.localScale;
            isScaleValueSet = true;
        }
        gameObject.transform.localScale = originalScale;

        UIButtonScale btnScale = gameObject.GetComponent<UIButtonScale>();
        if (btnScale != null) {
        }

        // Cards before the current one count as passed and show their number with the completed
        // sprite. Islands 11, 21, 31 and so on keep the background sprite instead.
        if (QuestID < cMasterPrefs.Instance.CurrentQuestCard) {
            QuestLocked.gameObject.SetActive(false);
            QuestNumber.gameObject.SetActive(true);
            QuestNumber.text = QuestID.ToString();
            if ((QuestID % 10) == 1 && QuestID > 10) {
                backgroundSprite.gameObject.SetActive(true);
                completedSprite.gameObject.SetActive(false);
            } else {
                backgroundSprite.gameObject.SetActive(false);
                completedSprite.gameObject.SetActive(true);
            }
        } else if (QuestID == cMasterPrefs.Instance.CurrentQuestCard) {
            QuestLocked.gameObject.SetActive(false);
            completedSprite.gameObject.SetActive(false);
            backgroundSprite.gameObject.SetActive(true);
            QuestNumber.gameObject.SetActive(true);
            QuestNumber.text = QuestID.ToString();

            // The current island pulses from its original scale up by 0.05 on x and y and back
            // again, taking 0.45 s each way, until the next refresh removes the tween.
            TweenScale scale1 = gameObject.AddComponent<TweenScale>();
            scale1.from = gameObject.transform.localScale;
            scale1.to = new Vector3(gameObject.transform.localScale.x + 0.05f, gameObject.transform.localScale.y + 0.05f, 1);
            scale1.duration = 0.45f;
            scale1.style = UITweener.Style.PingPong;
            scale1.Play();
        } else {
            // Later islands show the lock and hide the number; 11, 21 and so on still show the
            // background sprite.
            if ((QuestID % 10) == 1 && QuestID > 10) {
                backgroundSprite.gameObject.SetActive(true);
            } else {
                backgroundSprite.gameObject.SetActive(false);
            }
            QuestLocked.gameObject.SetActive(true);
            QuestNumber.gameObject.SetActive(false);
            QuestNumber.text = QuestID.ToString();
        }

        // Islands 11, 21, 31 and so on hide both the number and the lock in every state, so only
        // their sprites show; island 1 is excluded by the second check.
        if ((QuestID % 10) == 1 && QuestID != 1) {
            QuestNumber.gameObject.SetActive(false);
            QuestLocked.gameObject.SetActive(false);
        }

        // Above 70, hides the crown and removes any pulse from the last island in the quest
        // references list.
        if (QuestID > 70) {
            cQuest.refs.CrownObject.SetActive(false);
            destroyLastQuestScale();

        }
    }

    /// <summary>
    /// Destroys a TweenScale on the last entry of cQuest.refs.questIslands, no matter which island
    /// calls this.
    /// </summary>
    public void destroyLastQuestScale() {
        GameObject target = cQuest.refs.questIslands[cQuest.refs.questIslands.Length - 1].gameObject;

        if (gameObject != null) {
            TweenScale scale = target.GetComponent<TweenScale>();
            if (scale != null) {
                Destroy(scale);
            }
        }
    }

    /// <summary>
    /// Sets the label to a progress count: full for passed cards, the unlocked cells for the
    /// current one, and zero for locked ones, e.g. 3/9.
    /// </summary>
    public void CompleteQuest() {
        mQuestCard questCard = gEconomy.questCardsList[QuestID];
        if (QuestID < cMasterPrefs.Instance.CurrentQuestCard) {
            QuestLocked.gameObject.SetActive(false);
            QuestNumber.text = questCard.questCells + "/" + questCard.questCells;
        } else if (QuestID == cMasterPrefs.Instance.CurrentQuestCard) {
            QuestLocked.gameObject.SetActive(false);
            QuestNumber.text = cQuestData.GetUnlockedQuestCellsCount(QuestID) + "/" + questCard.questCells;
        } else {
            QuestLocked.gameObject.SetActive(true);
            QuestNumber.text = 0 + "/" + questCard.questCells;
        }
    }

    public void OnClick() {
        // The tween plays even when the click is then ignored.
        playClickTween(gameObject);
        if (shouldIgnoreTouch || !ShouldLoadCard())
            return;

        // eDialogPrizeClick reads gSimulation.currentTier as this same index into
        // gEconomy.questCardsList.
        gSimulation.currentTier = QuestID;
        LoadCard(QUESTCARDPREFAB, QuestID);
    }

    private void playClickTween(GameObject target) {
        if (QuestID == cMasterPrefs.Instance.CurrentQuestCard)
            return; //if current card is it's getting bigger by default.. so we can ignore scale count

        TweenScale[] tweenScales = target.GetComponents<TweenScale>();
        if (tweenScales != null) {
            for (int count = 0; count < tweenScales.Length; count++) {
                Destroy(tweenScales[count]);
            }
        }

        // Grows by 0.05 from the island's own scale, then playBackScale shrinks by 0.05 back to it,
        // even when a click cuts off the last click's tweens.
        target.transform.localScale = originalScale;
        TweenScale scale1 = target.AddComponent<TweenScale>();
        scale1.duration = 0.1f;
        scale1.from = target.transform.localScale;
        scale1.to = new Vector3(target.transform.localScale.x + 0.05f, target.transform.localScale.y + 0.05f, 1);
        // When the grow finishes, playBackScale replaces it with the shrink.
        scale1.onFinished += playBackScale;
        scale1.style = UITweener.Style.Once;
        scale1.method = UITweener.Method.EaseInOut;
        scale1.Play();
    }

    private void playBackScale(UITweener target) {
        // Removes the finished grow tween and any other TweenScale before the shrink starts.
        TweenScale[] tweenScales = target.GetComponents<TweenScale>();
        if (tweenScales != null) {
            for (int count = 0; count < tweenScales.Length; count++) {
                Destroy(tweenScales[count]);
            }
        }

        TweenScale scale2 = target.gameObject.AddComponent<TweenScale>();
        scale2.duration = 0.1f;
        scale2.from = target.transform.localScale;
        // Shrinks by the 0.05 that playClickTween added, e.g. from 1.05 back to 1.0.
        scale2.to = new Vector3(target.transform.localScale.x - 0.05f, target.transform.localScale.y - 0.05f, 1);
        scale2.style = UITweener.Style.Once;
        scale2.method = UITweener.Method.EaseInOut;
        scale2.Play();
    }

    /// <summary>
    /// Turns off this island's collider and stores the new table id. It also restores the previous
    /// tier and closes the quest screen before showing the main menu.
    /// </summary>
    private void OpenMainMenu(int newTableId) {
        GetComponent<BoxCollider>().enabled = false;
        gSimulation.isMenuRedirected = false;
        bool isChanged = (cMasterPrefs.Instance.TableId != newTableId);
        cMasterPrefs.Instance.TableId = newTableId;
        gSimulation.currentQuestIsland = 0;
        gSimulation.currentTier = gSimulation.previousTier;
        cQuest.OnClose();
        cUI.SetUI(cUI.UI.mainMenu);
    }

    /// <summary>
    /// True for the current card and every card before it; with current card 5, islands 1 to 5 can
    /// open.
    /// </summary>
    private bool ShouldLoadCard() {
        if (cMasterPrefs.Instance.CurrentQuestCard >= QuestID) {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Marks the quest card as the active UI, then instantiates the named Resources prefab, fills
    /// it for the given card and opens it. If the prefab is not in a Resources folder, Load returns
    /// null and Instantiate throws.
    /// </summary>
    public static void LoadCard(string cardPrefab, int currentCard) {
        cUI.activeId = cUI.UI.questCard;
        GameObject instance = (GameObject)GameObject.Instantiate(Resources.Load(cardPrefab));
        instance.GetComponent<cQuestCardBuilder>().SetQuestCard(currentCard);
        cQuestCard.OnOpen(instance, null, currentCard);
    }
}
