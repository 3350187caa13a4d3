using UnityEngine;

/// <summary>
/// The table's HUD: coin and potion counts and the bottom-right event reward button.
/// </summary>
public class pHudReferences : MonoBehaviour {
	public UILabel coins;
	public UILabel potions;
	public GameObject eventRewardBtn;
}
