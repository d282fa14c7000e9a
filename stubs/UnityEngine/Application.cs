// Stand-in for the Unity engine, not its code: scene loading by name (Host runs the scene's builder), saved
// ints kept in memory, and no browser or sound device: OpenURL prints and records the address, and an
// AudioSource records that it played.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace UnityEngine {
	public enum SystemLanguage { English, Japanese, Unknown }

	public static class Application {
		internal static List<string> urls = new List<string>();

		public static string loadedLevelName { get; internal set; } = "";

		public static SystemLanguage systemLanguage {
			get {
				var culture = CultureInfo.CurrentUICulture.Name;
				return culture.StartsWith("ja") ? SystemLanguage.Japanese : culture.StartsWith("en") ? SystemLanguage.English : SystemLanguage.Unknown;
			}
		}

		public static void LoadLevel(string name) { Host.load(name); }

		public static void OpenURL(string url) {
			Console.WriteLine("OpenURL: " + url);
			urls.Add(url);
		}
	}

	public static class PlayerPrefs {
		internal static Dictionary<string, int> saved = new Dictionary<string, int>();

		public static int GetInt(string key) => saved.TryGetValue(key, out var value) ? value : 0;
		public static void SetInt(string key, int value) { saved[key] = value; }
	}

	public class AudioSource : Behaviour {
		public int play_count { get; private set; }

		public void Play() { play_count++; }
	}

	public class Sprite : Object {
	}
}
