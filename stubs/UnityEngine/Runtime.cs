// Stand-in for Unity's Time, Application, Screen, Input, PlayerPrefs and Resources: frame time,
// scene loading requests, the device screen and touches, saved preferences in a text file, and
// blank placeholder art.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class Time
	{
		static float scaledTime;
		static float levelLoadTime;

		/// <summary>A frame is 0.02 s of scaled time; timeScale 0 freezes it.</summary>
		public static float deltaTime { get { return EngineHost.FrameTime * timeScale; } }
		public static float time { get { return scaledTime; } }
		public static float timeSinceLevelLoad { get { return scaledTime - levelLoadTime; } }
		public static float timeScale = 1;

		internal static void Advance(float frame) { scaledTime += frame * timeScale; }
		internal static void LevelLoaded() { levelLoadTime = scaledTime; }

		internal static void Reset()
		{
			scaledTime = 0;
			levelLoadTime = 0;
			timeScale = 1;
		}
	}

	public enum RuntimePlatform { LinuxPlayer, Android }

	public static class Application
	{
		public static RuntimePlatform platform = RuntimePlatform.Android;
		public static bool isEditor { get { return false; } }
		public static int targetFrameRate = -1;

		/// <summary>Takes effect at the end of the frame.</summary>
		public static void LoadLevel(string name) { EngineHost.RequestLoad(name); }
		public static AsyncOperation LoadLevelAsync(string name) { return EngineHost.RequestLoad(name); }
		public static bool isLoadingLevel { get { return EngineHost.IsLoadingLevel; } }

		public static void OpenURL(string url) { EngineHost.Report("open url: " + url); }

		public static void Quit()
		{
			EngineHost.Report("quit");
			EngineHost.QuitRequested = true;
		}
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
		public const int SystemSetting = -2;
	}

	public static class Screen
	{
		public static int width { get { return 800; } }
		public static int height { get { return 480; } }
		public static int sleepTimeout = SleepTimeout.SystemSetting;
	}

	public enum TouchPhase { Began, Stationary, Ended }

	public struct Touch
	{
		/// <summary>Screen pixels from the bottom left.</summary>
		public Vector2 position;
		public TouchPhase phase;
	}

	/// <summary>Touches and axes are set by the host.</summary>
	public static class Input
	{
		static readonly List<Touch> fingers = new List<Touch>();
		static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

		public static Touch[] touches { get { return fingers.ToArray(); } }

		public static float GetAxis(string axisName) { return axes.TryGetValue(axisName, out float v) ? v : 0; }

		internal static void SetAxis(string axisName, float value) { axes[axisName] = value; }

		/// <summary>A finger at screen pixel x, y from the top left, held until released.</summary>
		internal static void PutFingerDown(float x, float y)
		{
			fingers.Add(new Touch { position = new Vector2(x, Screen.height - y), phase = TouchPhase.Began });
		}

		/// <summary>Every finger ends; the touches show phase Ended for one frame.</summary>
		internal static void LiftFingers()
		{
			for (int i = 0; i < fingers.Count; i++) fingers[i] = new Touch { position = fingers[i].position, phase = TouchPhase.Ended };
		}

		internal static void EndFrame()
		{
			fingers.RemoveAll(t => t.phase == TouchPhase.Ended);
			for (int i = 0; i < fingers.Count; i++) fingers[i] = new Touch { position = fingers[i].position, phase = TouchPhase.Stationary };
		}

		internal static void Reset()
		{
			fingers.Clear();
			axes.Clear();
		}
	}

	/// <summary>
	/// Kept in a text file that survives restarts: PLAYERPREFS_FILE, or playerprefs.txt in the
	/// working folder. One line per key: "i" or "s", a tab, the key, a tab, the value.
	/// </summary>
	public static class PlayerPrefs
	{
		static Dictionary<string, object> values;

		static string FilePath { get { return Environment.GetEnvironmentVariable("PLAYERPREFS_FILE") is string p && p.Length > 0 ? p : "playerprefs.txt"; } }

		static Dictionary<string, object> Values
		{
			get
			{
				if (values != null) return values;
				values = new Dictionary<string, object>();
				if (File.Exists(FilePath))
					foreach (string line in File.ReadAllLines(FilePath))
					{
						string[] parts = line.Split('\t');
						if (parts.Length != 3) continue;
						if (parts[0] == "i" && int.TryParse(parts[2], out int n)) values[parts[1]] = n;
						else if (parts[0] == "s") values[parts[1]] = parts[2];
					}
				return values;
			}
		}

		internal static void Reload() { values = null; }

		static void Save()
		{
			File.WriteAllLines(FilePath, Values.Select(kv => (kv.Value is int ? "i" : "s") + "\t" + kv.Key + "\t" + kv.Value));
		}

		public static int GetInt(string key, int defaultValue) { return Values.TryGetValue(key, out object v) && v is int n ? n : defaultValue; }
		public static string GetString(string key, string defaultValue) { return Values.TryGetValue(key, out object v) && v is string s ? s : defaultValue; }

		public static void SetInt(string key, int value)
		{
			Values[key] = value;
			Save();
			EngineHost.Report("pref " + key + " = " + value);
		}

		public static void SetString(string key, string value)
		{
			Values[key] = value;
			Save();
			EngineHost.Report("pref " + key + " = \"" + value + "\"");
		}

		public static void DeleteAll()
		{
			Values.Clear();
			Save();
		}
	}

	/// <summary>The art is not available: each path gives one blank texture named by the path.</summary>
	public static class Resources
	{
		static readonly Dictionary<string, Texture2D> loaded = new Dictionary<string, Texture2D>();

		public static Object Load(string path, Type systemTypeInstance)
		{
			if (!loaded.TryGetValue(path, out Texture2D texture))
				loaded[path] = texture = new Texture2D { name = path };
			return texture;
		}
	}
}
