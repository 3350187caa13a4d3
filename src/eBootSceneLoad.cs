using UnityEngine;

/// <summary>
/// The start: its object holds the audio, the HUD dialogs and the loading view for the whole game.
/// </summary>
public class eBootSceneLoad : MonoBehaviour {
	private void Awake() {
		DontDestroyOnLoad(gameObject);
		cShop.Initialize();
		cUI.SetUI(cUI.UI.mainMenu);
	}
}
