/// <summary>
/// On click, sets the event reward flag, then refreshes the HUD buttons that read it.
/// </summary>
public class SpawnEventAward: UnityEngine.MonoBehaviour
{
	void OnClick()
    {
        cMasterPrefs.Instance.ShouldShowEventRewardBtn = true;
        cHud.UpdateBottomRightBtns();
	}
}
