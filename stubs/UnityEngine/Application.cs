/*
 * Stand-in for the Unity engine's Application, PlayerPrefs, Debug, JsonUtility and GUI. The data
 * folder is a setting: GAME_PERSISTENT_DATA_PATH, with a default folder that is created when
 * missing. PlayerPrefs live in a file in persistentDataPath, so that they
 * last from one launch to the next.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.Json;

namespace UnityEngine
{
	public enum RuntimePlatform { Android }

	public enum SystemLanguage { English, Portuguese, Russian, ChineseSimplified, ChineseTraditional, Spanish, German, Unknown }

	public static class Application
	{
		public static string persistentDataPath { get { return Folder ("GAME_PERSISTENT_DATA_PATH", "persistent"); } }

		/// <summary>The stand-in is an Android phone.</summary>
		public static RuntimePlatform platform { get { return RuntimePlatform.Android; } }

		/// <summary>The language of the current culture (LANG, LC_ALL).</summary>
		public static SystemLanguage systemLanguage {
			get {
				CultureInfo c = CultureInfo.CurrentCulture;
				switch (c.TwoLetterISOLanguageName) {
				case "en": return SystemLanguage.English;
				case "pt": return SystemLanguage.Portuguese;
				case "ru": return SystemLanguage.Russian;
				case "es": return SystemLanguage.Spanish;
				case "de": return SystemLanguage.German;
				case "zh":
					bool traditional = c.Name.Contains ("Hant") || c.Name.EndsWith ("TW") || c.Name.EndsWith ("HK") || c.Name.EndsWith ("MO");
					return traditional ? SystemLanguage.ChineseTraditional : SystemLanguage.ChineseSimplified;
				}
				return SystemLanguage.Unknown;
			}
		}

		static string Folder (string setting, string fallback)
		{
			string path = Environment.GetEnvironmentVariable (setting);
			if (string.IsNullOrEmpty (path)) {
				path = Path.Combine (Environment.GetFolderPath (Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create), "stack-game", fallback);
			}
			Directory.CreateDirectory (path);
			return path;
		}

		public static void OpenURL (string url)
		{
			Console.WriteLine ("open " + url);
		}
	}

	public static class PlayerPrefs
	{
		static string File { get { return Path.Combine (Application.persistentDataPath, "PlayerPrefs.txt"); } }

		static Dictionary<string, int> Load ()
		{
			if (!System.IO.File.Exists (File)) return new Dictionary<string, int> ();
			return System.IO.File.ReadAllLines (File).Select (l => l.Split ('=')).ToDictionary (p => p [0], p => int.Parse (p [1]));
		}

		public static int GetInt (string key, int defaultValue = 0)
		{
			int value;
			return Load ().TryGetValue (key, out value) ? value : defaultValue;
		}

		public static void SetInt (string key, int value)
		{
			Dictionary<string, int> prefs = Load ();
			prefs [key] = value;
			System.IO.File.WriteAllLines (File, prefs.Select (p => p.Key + "=" + p.Value));
		}
	}

	public static class Debug
	{
		public static void Log (object message)
		{
			Console.WriteLine (message);
		}

		public static void LogError (object message)
		{
			Console.Error.WriteLine (message);
		}
	}

	public static class JsonUtility
	{
		public static T FromJson<T> (string json)
		{
			return JsonSerializer.Deserialize<T> (json, new JsonSerializerOptions { IncludeFields = true });
		}
	}

	public static class GUI
	{
		/// <summary>True on the frame a touch falls in position; GUI y runs down from the top.</summary>
		public static bool Button (Rect position, string text)
		{
			Vector2 p = Player.touchPosition;
			return Player.touched && position.Contains (new Vector2 (p.x, Screen.height - p.y));
		}
	}
}
