// The host's scene list: stands in for the engine's build settings, which name the scenes and prefabs the game loads.
using UnityEngine;

public static class Scenes
{
	public static void Register()
	{
		Application.levels["boot"] = BootScene.Build;
		Application.levels["mainMenu"] = TableScene.Build;
		Application.levels["shop"] = ShopScene.Build;
		Application.levels["grandWheel"] = WheelScene.Build;
		Application.levels["slotMachine"] = SlotScene.Build;
		Application.levels["quest"] = QuestScene.Build;
		Resources.prefabs["QuestCard"] = QuestScene.BuildCard;
	}
}
