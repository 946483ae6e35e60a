// Stand-in for the Unity engine API (UnityEngine), not Unity itself: only the members that the
// scripts call, kept in memory so they run outside the engine. Engine.cs runs the frames.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		public string name;
	}

	public struct Vector3
	{
		public float x, y, z;
		public static Vector3 zero { get { return new Vector3(); } }
	}

	public struct Quaternion
	{
		public static Quaternion identity { get { return new Quaternion(); } }
	}

	/// <summary>Scale and translation only; the scripts pass no rotation but identity.</summary>
	public struct Matrix4x4
	{
		public float m00, m11, m03, m13;
		public static Matrix4x4 identity { get { return TRS(Vector3.zero, Quaternion.identity, new Vector3 { x = 1, y = 1, z = 1 }); } }

		public static Matrix4x4 TRS(Vector3 pos, Quaternion q, Vector3 s)
		{
			return new Matrix4x4 { m00 = s.x, m11 = s.y, m03 = pos.x, m13 = pos.y };
		}
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x; this.y = y; this.width = width; this.height = height;
		}

		/// <summary>
		/// Plain numbers here, unlike Unity's Rect.ToString, which labels each value and gives two
		/// decimals; the listing prints this form.
		/// </summary>
		public override string ToString()
		{
			return "(" + x + ", " + y + ", " + width + ", " + height + ")";
		}
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class HideInInspector : Attribute
	{
	}

	public class Texture : Object
	{
	}

	public class Texture2D : Texture
	{
	}

	public class AudioClip : Object
	{
	}

	public class GUIStyle
	{
		public string name;

		public static implicit operator GUIStyle(string name)
		{
			return new GUIStyle { name = name };
		}
	}

	public class GUISkin : Object
	{
		public GUIStyle[] customStyles;
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public bool activeSelf = true;
		public readonly List<Component> components = new List<Component>();
		public readonly Transform transform;

		/// <summary>Joins the loaded scene, as an object made while a scene loads does.</summary>
		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform { gameObject = this, name = name };
			Engine.objects.Add(this);
		}

		public GameObject gameObject { get { return this; } }

		public void SetActive(bool value)
		{
			activeSelf = value;
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T { gameObject = this, name = name };
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component
		{
			foreach (Component c in components)
				if (c is T)
					return (T)c;
			return null;
		}

		/// <summary>
		/// A message that no component answers does nothing here, unlike Unity, whose default
		/// SendMessage logs an error for a missing receiver.
		/// </summary>
		public void SendMessage(string methodName)
		{
			foreach (Component c in components.ToArray())
				Engine.Call(c, methodName);
		}

		/// <summary>
		/// Returns null when no active object has the tag, even a tag that is not defined, unlike
		/// Unity, which throws for an undefined tag.
		/// </summary>
		public static GameObject FindGameObjectWithTag(string tag)
		{
			return Engine.objects.Find(o => o.activeSelf && o.tag == tag);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform { get { return gameObject.transform; } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
	}

	public class MonoBehaviour : Component
	{
	}

	/// <summary>Records each sound played by the name of its source or clip.</summary>
	public class AudioSource : Component
	{
		public void Play()
		{
			Engine.sounds.Add(name);
		}

		public static void PlayClipAtPoint(AudioClip clip, Vector3 position)
		{
			Engine.sounds.Add(clip.name);
		}
	}

	/// <summary>In memory only: Save keeps nothing beyond this process.</summary>
	public static class PlayerPrefs
	{
		internal static readonly Dictionary<string, object> values = new Dictionary<string, object>();

		public static bool HasKey(string key) { return values.ContainsKey(key); }
		public static void SetInt(string key, int value) { values[key] = value; }
		public static void SetString(string key, string value) { values[key] = value; }
		public static void Save() { }

		public static int GetInt(string key)
		{
			object value;
			return values.TryGetValue(key, out value) && value is int ? (int)value : 0;
		}

		public static string GetString(string key)
		{
			object value;
			values.TryGetValue(key, out value);
			return value as string ?? "";
		}
	}

	public static class Screen
	{
		public static int width = 1024;
		public static int height = 768;
	}

	public static class Time
	{
		public static float deltaTime;
		public static float timeScale = 1;
	}

	public static class Application
	{
		public static int targetFrameRate;
		public static int loadedLevel;
		public static int levelCount;

		/// <summary>The scene is loaded at the end of the frame, as in the engine.</summary>
		public static void LoadLevel(int index)
		{
			Engine.requestedLevel = index;
		}

		public static void OpenURL(string url)
		{
			Engine.urls.Add(url);
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	/// <summary>Records every control drawn this frame; a button answers the frame's click once.</summary>
	public static class GUI
	{
		public static Matrix4x4 matrix = Matrix4x4.identity;
		public static bool enabled = true;
		public static GUISkin skin;
		public static int depth;

		public static void DrawTexture(Rect position, Texture image)
		{
			Engine.Draw("texture", image.name, "", position);
		}

		public static void Label(Rect position, string text, GUIStyle style)
		{
			Engine.Draw("label", text, style.name, position);
		}

		public static bool Button(Rect position, string text, GUIStyle style)
		{
			Rect onScreen = Engine.Draw("button", text, style.name, position);
			if (!enabled || !Engine.clicked || Engine.clickX < onScreen.x || Engine.clickX >= onScreen.x + onScreen.width
				|| Engine.clickY < onScreen.y || Engine.clickY >= onScreen.y + onScreen.height)
				return false;
			Engine.clicked = false;
			return true;
		}
	}
}
