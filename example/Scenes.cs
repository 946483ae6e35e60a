using System;
using System.Globalization;
using System.Reflection;
using System.Text;
using UnityEngine;

/// <summary>
/// The example's part of the engine: builds scene 0 (the menu) and scenes 1 to 9 (the levels) as
/// the editor would, and turns input lines into frames, clicks and the level's collider events.
/// </summary>
public static class Scenes {

	public const int LevelCount = 10;
	public const float TimeLimit = 90;
	public const float TimerDelay = 2;

	/// <summary>The loaded level's script, or null on the menu.</summary>
	public static game level;

	public static void Start(int scene)
	{
		UnityEngine.Screen.width = 1024;
		UnityEngine.Screen.height = 768;
		Application.levelCount = LevelCount;
		Engine.buildScene = Build;
		Engine.Load(scene);
	}

	static void Build(int scene)
	{
		level = null;
		if (scene == 0)
		{
			GoogleMobileAdsDemoScript admob = new GameObject("AdMob").AddComponent<GoogleMobileAdsDemoScript>();
			GameObject menu = new GameObject("Menu");
			menu.AddComponent<AudioSource>();
			MainMenu script = menu.AddComponent<MainMenu>();
			Placeholders(script);
			script.admobCallInstance = admob;
			script.gamelevelskins = new GUISkin { name = "gamelevelskins", customStyles = new GUIStyle[] {
				"stagelocked", "stage1", "stage2", "stage3", "stage4" } };
			return;
		}
		GameObject levelObject = new GameObject("Level");
		levelObject.AddComponent<AudioSource>();
		level = levelObject.AddComponent<game>();
		Placeholders(level);
		level.skin = new GUISkin { name = "skin" };
		level.levelnumber = scene - 1;
		level.timeLeft = TimeLimit;
		level.timerDelay = TimerDelay;
		level.camarray = new GameObject[5];
		for (int i = 0; i < level.camarray.Length; i++)
		{
			level.camarray[i] = new GameObject("Camera" + i);
			level.camarray[i].SetActive(i == 0);
		}
		new GameObject("Car") { tag = "car" }.AddComponent<Car>();
	}

	/// <summary>A blank texture, style, clip or sound named after each such field.</summary>
	static void Placeholders(MonoBehaviour script)
	{
		foreach (FieldInfo f in script.GetType().GetFields())
		{
			if (f.FieldType == typeof(GUIStyle))
				f.SetValue(script, new GUIStyle { name = f.Name });
			else if (typeof(Texture).IsAssignableFrom(f.FieldType) || f.FieldType == typeof(AudioClip) || f.FieldType == typeof(AudioSource))
			{
				UnityEngine.Object placeholder = (UnityEngine.Object)Activator.CreateInstance(f.FieldType);
				placeholder.name = f.Name;
				f.SetValue(script, placeholder);
			}
		}
	}

	/// <summary>Runs one input line; false when it is not a command.</summary>
	public static bool Run(string line)
	{
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		string command = words.Length > 0 ? words[0] : "";
		if (command == "click" && words.Length == 3)
			Engine.Click(float.Parse(words[1], CultureInfo.InvariantCulture), float.Parse(words[2], CultureInfo.InvariantCulture));
		else if (command == "wait" && words.Length == 2)
			Engine.Wait(float.Parse(words[1], CultureInfo.InvariantCulture));
		else if (level != null && (command == "park" || command == "crash" || command == "cargo"))
		{
			// What the level's colliders report, delivered before the frame that acts on it.
			if (command == "park")
				level.carParked = true;
			else
				level.gameObject.SendMessage(command == "crash" ? "Crashed" : "CargoLost");
			Engine.Frame();
		}
		else
			return false;
		return true;
	}

	/// <summary>The loaded scene, then the labels and buttons of the last frame.</summary>
	public static string Listing()
	{
		StringBuilder text = new StringBuilder("scene " + Application.loadedLevel + "\n");
		foreach (Drawn d in Engine.drawn)
		{
			if (d.kind == "label")
				text.Append("  label \"" + d.text + "\" " + d.style + " " + d.rect + "\n");
			else if (d.kind == "button")
				text.Append("  button " + d.style + " " + d.rect + "\n");
		}
		return text.ToString();
	}
}
