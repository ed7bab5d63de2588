// A stand-in for the Unity engine: Application, Time, PlayerPrefs and Resources. Unity is not
// rebuilt.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public static class Application
	{
		public static string loadedLevelName { get; internal set; }

		// Set by the host; PlayerPrefs and screenshots are kept here.
		public static string persistentDataPath { get; internal set; }

		// The scene is built at the end of the frame.
		public static void LoadLevel(string name)
		{
			if (Engine.scenes.ContainsKey(name)) {
				Engine.nextScene = name;
			} else {
				Console.Error.WriteLine("Level '" + name + "' couldn't be loaded");
			}
		}

		public static void Quit()
		{
			Engine.quit = true;
		}

		// The renderer is not rebuilt: the screenshot is a blank one-pixel image.
		public static void CaptureScreenshot(string filename)
		{
			File.WriteAllBytes(Path.Combine(persistentDataPath, filename),
				Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAAAAAA6fptVAAAACklEQVR4nGP4DwABAQEAsTj2FAAAAABJRU5ErkJggg=="));
		}
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float timeScale { get; set; } = 1;
	}

	// Kept in a file, one "key<TAB>i or s<TAB>value" a line, written at each change.
	public static class PlayerPrefs
	{
		static Dictionary<string, object> prefs;
		internal static string loadedFrom;

		static string file { get { return Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt"); } }

		internal static Dictionary<string, object> All
		{
			get {
				if (prefs == null || loadedFrom != file) {
					prefs = new Dictionary<string, object>();
					loadedFrom = file;
					if (File.Exists(file)) {
						foreach (string line in File.ReadAllLines(file)) {
							string[] p = line.Split('\t', 3);
							prefs[p[0]] = p[1] == "i" ? int.Parse(p[2]) : p[2];
						}
					}
				}
				return prefs;
			}
		}

		static void Set(string key, object value)
		{
			All[key] = value;
			Directory.CreateDirectory(Application.persistentDataPath);
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, object> p in prefs) {
				lines.Add(p.Key + "\t" + (p.Value is int ? "i" : "s") + "\t" + p.Value);
			}
			File.WriteAllLines(file, lines);
		}

		public static bool HasKey(string key)
		{
			return All.ContainsKey(key);
		}

		public static int GetInt(string key)
		{
			return All.TryGetValue(key, out object v) && v is int i ? i : 0;
		}

		public static string GetString(string key)
		{
			return All.TryGetValue(key, out object v) && v is string s ? s : "";
		}

		public static void SetInt(string key, int value)
		{
			Set(key, value);
		}

		public static void SetString(string key, string value)
		{
			Set(key, value);
		}
	}

	// Returns what the host registered under a path; a registered object leaves the scene.
	public static class Resources
	{
		internal static readonly Dictionary<string, Object> assets = new Dictionary<string, Object>();

		public static Object Load(string path)
		{
			return assets.TryGetValue(path, out Object o) ? o : null;
		}

		internal static void Register(string path, GameObject prefab)
		{
			prefab.asset = true;
			Engine.objects.Remove(prefab);
			assets[path] = prefab;
		}
	}
}
