// Stand-in for Unity's engine (UnityEngine), not Unity itself: saved preferences, scene loading,
// logging, time and input. Scene loads are only recorded: the host builds the scene.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine {
	public static class PlayerPrefs {
		/// <summary>The file Save writes.</summary>
		public static string path = Path.Combine(Path.GetTempPath(), "PlayerPrefs.txt");
		static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

		public static int GetInt(string key, int defaultValue = 0) {
			int value;
			return ints.TryGetValue(key, out value) ? value : defaultValue;
		}
		public static void SetInt(string key, int value) { ints[key] = value; }
		public static void DeleteAll() { ints.Clear(); }
		public static void Save() { File.WriteAllLines(path, ints.Select(p => p.Key + "=" + p.Value)); }
	}

	public static class Application {
		public static string loadedLevelName = "";
		public static int loadedLevel;
		/// <summary>The scene the last LoadLevel asked for, by name or index.</summary>
		public static object requestedLevel;
		public static bool quitRequested;
		public static string openedURL;

		public static void LoadLevel(string name) { requestedLevel = name; }
		public static void LoadLevel(int index) { requestedLevel = index; }
		public static void Quit() { quitRequested = true; }
		public static void OpenURL(string url) { openedURL = url; }
	}

	public static class Debug {
		public static void Log(object message) { Console.WriteLine(message); }
	}

	/// <summary>time, deltaTime and timeSinceLevelLoad are scaled by timeScale.</summary>
	public static class Time {
		public static float deltaTime, time, timeSinceLevelLoad;
		public static float fixedDeltaTime = 0.02f;
		public static float timeScale = 1;
	}

	public static class Input {
		public static bool GetKey(string name) { return Host.keys.Contains(name); }
	}
}
