// The host: stands in for the engine's player. It loads the game and reads commands from standard input.
using System;
using System.Globalization;
using UnityEngine;

public static class Program
{
	public static void Main()
	{
		Scenes.Register();
		Application.LoadLevel("boot");
		for (int i = 0; i < 100 && Application.loadedLevelName != "mainMenu"; i++) PlayerLoop.Run(0.02f);
		PlayerLoop.Run(0.02f);
		Console.WriteLine("Commands: open UI | click NAME | drag NAME | send NAME MESSAGE | wait SECONDS | show [NAME] | quit");
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			string[] words = line.Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0) continue;
			if (Console.IsInputRedirected) Console.WriteLine("> " + line.Trim());
			if (words[0] == "quit") break;
			try
			{
				Run(words);
			}
			catch (Exception e)
			{
				Console.WriteLine(e.Message);
			}
		}
	}

	static void Run(string[] words)
	{
		string arg = words.Length > 1 ? words[1] : null;
		switch (words[0])
		{
			case "open":
				cUI.UI ui;
				if (!Enum.TryParse(arg, out ui) || !Enum.IsDefined(ui))
				{
					Console.WriteLine("no screen " + arg + "; screens: " + string.Join(", ", Enum.GetNames(typeof(cUI.UI))));
					return;
				}
				cUI.SetUI(ui);
				// Two frames, even when the screen reloads itself: the load, then the new scene's Starts.
				PlayerLoop.Run(0.04f);
				break;
			case "click":
			case "drag":
			case "send":
				GameObject go = Find(arg);
				if (go == null) return;
				if (words[0] == "click") go.SendMessage("OnClick");
				else if (words[0] == "drag") go.SendMessage("OnDrag", new Vector2(0, 10));
				else go.SendMessage(words[2]);
				Frame();
				break;
			case "wait":
				PlayerLoop.Run(float.Parse(arg, CultureInfo.InvariantCulture));
				break;
			case "show":
				if (arg != null)
				{
					GameObject root = Find(arg);
					if (root != null) Show(root.transform, "");
					return;
				}
				foreach (Transform t in UnityEngine.Object.FindObjectsOfType(typeof(Transform)))
					if (t.parent == null && t.gameObject.activeInHierarchy) Show(t, "");
				break;
			default:
				Console.WriteLine("unknown command " + words[0]);
				break;
		}
	}

	// One frame, and one more when a level was loaded in it, so the new scene's Starts have run.
	static void Frame()
	{
		string level = Application.loadedLevelName;
		PlayerLoop.Run(0.02f);
		if (Application.loadedLevelName != level) PlayerLoop.Run(0.02f);
	}

	static GameObject Find(string name)
	{
		GameObject go = name == null ? null : GameObject.Find(name);
		if (go == null) Console.WriteLine("no active object " + name);
		return go;
	}

	// One line per active object: name, label text, sprite name, local position; children indented.
	static void Show(Transform t, string indent)
	{
		string line = indent + t.gameObject.name;
		UILabel label = t.GetComponent<UILabel>();
		if (label != null) line += " \"" + label.text + "\"";
		UISprite sprite = t.GetComponent<UISprite>();
		if (sprite != null && !string.IsNullOrEmpty(sprite.spriteName)) line += " [" + sprite.spriteName + "]";
		Vector3 p = t.localPosition;
		Console.WriteLine(line + " (" + p.x.ToString("0.##", CultureInfo.InvariantCulture) + ", " + p.y.ToString("0.##", CultureInfo.InvariantCulture) + ")");
		for (int i = 0; i < t.childCount; i++)
			if (t.GetChild(i).gameObject.activeSelf) Show(t.GetChild(i), indent + "  ");
	}
}
