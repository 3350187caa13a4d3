/*
 * Opens the quest screen logic as soon as this object wakes.
 */
using UnityEngine;

public class eQuestSceneLoad : MonoBehaviour {
    private void Awake() {
        cQuest.OnOpen();
    }
}
