// Stand-in for the Unity player loop, not Unity itself: loads a scene that a host builds, runs
// Awake, Start, Update and OnGUI frame by frame on active objects, delivers clicks and records what
// a frame drew, which sounds played and which addresses opened.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine.Advertisements;

namespace UnityEngine
{
	public class Drawn
	{
		public string kind, text, style;
		public Rect rect;
	}

	public static class Engine
	{
		/// <summary>Makes the objects of the scene with this index.</summary>
		public static Action<int> buildScene;
		public static readonly List<GameObject> objects = new List<GameObject>();
		/// <summary>What the last frame drew, with on-screen rects.</summary>
		public static readonly List<Drawn> drawn = new List<Drawn>();
		public static readonly List<string> sounds = new List<string>();
		public static readonly List<string> urls = new List<string>();
		internal static int requestedLevel = -1;
		internal static bool clicked;
		internal static float clickX, clickY;

		/// <summary>Forgets all that a run kept, as a new start of the game does.</summary>
		public static void Reset()
		{
			PlayerPrefs.values.Clear();
			Time.timeScale = 1;
			objects.Clear();
			drawn.Clear();
			sounds.Clear();
			urls.Clear();
			requestedLevel = -1;
			Advertisement.gameId = null;
			Advertisement.readyForTest = false;
			Advertisement.shown = 0;
			GoogleMobileAdsDemoScript.interstitialsShown = 0;
		}

		public static void Load(int level)
		{
			objects.Clear();
			drawn.Clear();
			Application.loadedLevel = level;
			buildScene(level);
			foreach (string method in new[] { "Awake", "Start" })
				foreach (Component c in Active())
					Call(c, method);
		}

		/// <summary>One frame of 1/60 s times timeScale; a pending LoadLevel runs at its end.</summary>
		public static void Frame()
		{
			Time.deltaTime = Time.timeScale / 60f;
			foreach (Component c in Active())
				Call(c, "Update");
			drawn.Clear();
			foreach (Component c in Active())
			{
				GUI.matrix = Matrix4x4.identity;
				GUI.enabled = true;
				Call(c, "OnGUI");
			}
			clicked = false;
			if (requestedLevel >= 0)
			{
				int level = requestedLevel;
				requestedLevel = -1;
				Load(level);
			}
		}

		/// <summary>One frame with a click at these screen pixels, from the top left.</summary>
		public static void Click(float x, float y)
		{
			clicked = true;
			clickX = x;
			clickY = y;
			Frame();
		}

		public static void Wait(float seconds)
		{
			for (int i = (int)Math.Round(seconds * 60); i > 0; i--)
				Frame();
		}

		internal static Rect Draw(string kind, string text, string style, Rect position)
		{
			Matrix4x4 m = GUI.matrix;
			Rect onScreen = new Rect(position.x * m.m00 + m.m03, position.y * m.m11 + m.m13, position.width * m.m00, position.height * m.m11);
			drawn.Add(new Drawn { kind = kind, text = text, style = style, rect = onScreen });
			return onScreen;
		}

		internal static void Call(Component c, string method)
		{
			MethodInfo m = c.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			if (m != null)
				m.Invoke(c, BindingFlags.DoNotWrapExceptions, null, null, null);
		}

		static List<Component> Active()
		{
			List<Component> active = new List<Component>();
			foreach (GameObject o in objects)
				if (o.activeSelf)
					active.AddRange(o.components);
			return active;
		}
	}
}
