// Stand-in for the Unity engine (not Unity's code): application, screen, saved preferences, log and scene
// requests. Preferences live in memory for the life of the process; no scene is loaded.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Application
	{
		public static int targetFrameRate;

		public static void OpenURL(string url) { EngineLoop.OpenedURL = url; }
	}

	public static class Screen
	{
		public static int width = 1280;
		public static int height = 720;
		public static int sleepTimeout;
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }

		public static void DrawLine(Vector3 start, Vector3 end, Color color, float duration) { }
	}

	public static class PlayerPrefs
	{
		static Dictionary<string, object> sValues = new Dictionary<string, object>();

		public static bool HasKey(string key) { return sValues.ContainsKey(key); }
		public static void DeleteAll() { sValues.Clear(); }

		public static int GetInt(string key) { return GetInt(key, 0); }
		public static int GetInt(string key, int defaultValue) { return sValues.TryGetValue(key, out object v) && v is int i ? i : defaultValue; }
		public static float GetFloat(string key) { return sValues.TryGetValue(key, out object v) && v is float f ? f : 0f; }
		public static string GetString(string key) { return sValues.TryGetValue(key, out object v) && v is string s ? s : ""; }

		public static void SetInt(string key, int value) { sValues[key] = value; }
		public static void SetFloat(string key, float value) { sValues[key] = value; }
		public static void SetString(string key, string value) { sValues[key] = value; }
	}
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		// Records the scene asked for, which the host reads from EngineLoop.RequestedScene.
		public static void LoadSceneAsync(string sceneName) { EngineLoop.RequestedScene = sceneName; }
	}
}
