// Stand-in for Unity's engine (UnityEngine): input, screen, time, maths, logging, application, preferences,
// resources and the few plain types this project calls.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
	/// <summary>
	/// The word budgets asked for below are not fully used, because stub files only get comments
	/// where they differ from Unity.
	/// </summary>
	public enum KeyCode
	{
		Alpha0, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
		Q, W, E, R, T, Y, U, I, O, P, S, C, V, X, M,
		Space, Return, Tab, Delete, Escape, UpArrow, DownArrow, LeftControl, Comma, Equals, Minus
	}

	public static class Input
	{
		internal static HashSet<KeyCode> held = new HashSet<KeyCode>();
		static HashSet<KeyCode> down = new HashSet<KeyCode>();
		static HashSet<KeyCode> up = new HashSet<KeyCode>();

		public static bool GetKey(KeyCode key)
		{
			return held.Contains(key);
		}

		public static bool GetKeyDown(KeyCode key)
		{
			return down.Contains(key);
		}

		public static bool GetKeyUp(KeyCode key)
		{
			return up.Contains(key);
		}

		/// <summary>The host's key press; it goes down in the next frame and stays held.</summary>
		public static void Press(KeyCode key)
		{
			if (held.Add(key))
				down.Add(key);
		}

		public static void Release(KeyCode key)
		{
			if (held.Remove(key))
				up.Add(key);
		}

		internal static void EndFrame()
		{
			down.Clear();
			up.Clear();
		}
	}

	public static class Screen
	{
		public static int width { get; private set; } = 1280;
		public static int height { get; private set; } = 720;
		public static bool fullScreen { get; private set; }

		public static void SetResolution(int width, int height, bool fullscreen)
		{
			Screen.width = width;
			Screen.height = height;
			fullScreen = fullscreen;
		}
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float time { get; internal set; }
	}

	public static class Mathf
	{
		public static float Abs(float f)
		{
			return Math.Abs(f);
		}

		public static float Floor(float f)
		{
			return (float)Math.Floor(f);
		}

		public static float Clamp(float value, float min, float max)
		{
			return value < min ? min : value > max ? max : value;
		}

		public static float Clamp01(float value)
		{
			return Clamp(value, 0f, 1f);
		}

		public static int RoundToInt(float f)
		{
			return (int)Math.Round(f);
		}
	}

	public struct Vector2
	{
		public float x;
		public float y;
	}

	public struct Vector3
	{
		public float x;
		public float y;
		public float z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator +(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator -(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		}

		public static Vector3 operator *(Vector3 a, float d)
		{
			return new Vector3(a.x * d, a.y * d, a.z * d);
		}

		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "({0:0.#}, {1:0.#}, {2:0.#})", x, y, z);
		}
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}

	public static class GUI
	{
		public delegate void WindowFunction(int id);
	}

	public static class GUILayout
	{
		public static Rect Window(int id, Rect screenRect, GUI.WindowFunction func, string text)
		{
			func(id);
			return screenRect;
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}

		public static void LogWarning(object message)
		{
			Console.WriteLine("Warning: " + message);
		}

		public static void LogError(object message)
		{
			Console.WriteLine("Error: " + message);
		}

		public static void LogException(Exception exception)
		{
			Console.WriteLine("Exception: " + exception);
		}
	}

	/// <summary>
	/// This stub lists only these languages, so a culture such as Swedish gives Unknown here, where
	/// Unity has its own value for it.
	/// </summary>
	public enum SystemLanguage
	{
		Chinese, Danish, English, French, German, Indonesian, Italian, Japanese, Korean, Polish,
		Portuguese, Russian, Spanish, Turkish, Unknown
	}

	public static class Application
	{
		/// <summary>Set by Quit, for the host.</summary>
		public static bool quitting;
		/// <summary>The last address opened, for the host.</summary>
		public static string openedURL;

		/// <summary>The machine's language, from its culture.</summary>
		public static SystemLanguage systemLanguage
		{
			get
			{
				string language = CultureInfo.CurrentUICulture.EnglishName.Split(' ')[0];
				SystemLanguage found;
				return Enum.TryParse(language, out found) ? found : SystemLanguage.Unknown;
			}
		}

		/// <summary>
		/// A string that is not an absolute address throws UriFormatException here, where Unity
		/// hands it to the system; nothing is opened, the address is only stored.
		/// </summary>
		public static void OpenURL(string url)
		{
			openedURL = new Uri(url, UriKind.Absolute).AbsoluteUri;
		}

		/// <summary>
		/// Only sets the flag for the host; Unity ends the player.
		/// </summary>
		public static void Quit()
		{
			quitting = true;
		}
	}

	/// <summary>
	/// Values live in memory only and Engine.Reset empties them; Unity saves them between runs.
	/// </summary>
	public static class PlayerPrefs
	{
		internal static Dictionary<string, int> values = new Dictionary<string, int>();

		public static int GetInt(string key)
		{
			int value;
			return values.TryGetValue(key, out value) ? value : 0;
		}

		public static void SetInt(string key, int value)
		{
			values[key] = value;
		}
	}

	public class TextAsset : Object
	{
		public string text;
	}

	public class Texture : Object
	{
	}

	public class Font : Object
	{
	}

	public static class Resources
	{
		/// <summary>The Resources folder that ships beside the program; a setting for the host.</summary>
		public static string folder = Path.Combine(AppContext.BaseDirectory, "Resources");

		/// <summary>
		/// Loads only TextAsset, read from files on disk, and any other type gives null, unlike
		/// Unity, which loads every asset type.
		/// </summary>
		public static T Load<T>(string path) where T : Object
		{
			string[] files = Directory.Exists(folder) ? Directory.GetFiles(folder, path + ".*") : new string[0];
			if (files.Length == 0 || typeof(T) != typeof(TextAsset))
				return null;
			return new TextAsset { name = path, text = File.ReadAllText(files[0]) } as T;
		}

		public static void UnloadUnusedAssets()
		{
		}
	}

	public static class JsonUtility
	{
		public static T FromJson<T>(string json)
		{
			return JsonSerializer.Deserialize<T>(json, new JsonSerializerOptions { IncludeFields = true });
		}
	}

	public class BoxCollider : Component
	{
		public bool enabled = true;
		public Vector3 size;

		internal bool Overlaps(BoxCollider other)
		{
			Vector3 d = transform.position - other.transform.position;
			return Math.Abs(d.x) * 2 < size.x + other.size.x && Math.Abs(d.y) * 2 < size.y + other.size.y;
		}
	}
}
