// Stand-in for Unity's engine (UnityEngine): time, application, scenes, screen, quality settings,
// saved preferences, resources and the log.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine
{
	public static class Time
	{
		internal const float FrameStep = 0.02f;
		internal static float fixedAccumulator;
		static float deltaTime_v, time_v, realtime_v;
		public static float timeScale = 1;
		public static float fixedDeltaTime = 0.02f;
		public static float fixedTime;
		public static int frameCount;
		public static float deltaTime { get { return Engine.inFixed ? fixedDeltaTime : deltaTime_v; } }
		public static float smoothDeltaTime { get { return deltaTime_v; } }
		public static float unscaledDeltaTime { get { return FrameStep; } }
		public static float time { get { return time_v; } }
		public static float realtimeSinceStartup { get { return realtime_v; } }
		internal static void BeginFrame()
		{
			frameCount++;
			// Every frame advances by exactly 0.02 seconds, scaled by timeScale, however much real
			// time has passed; Unity measures the real frame time.
			deltaTime_v = FrameStep * timeScale;
			time_v += deltaTime_v;
			realtime_v += FrameStep;
		}
		internal static void Reset()
		{
			fixedAccumulator = 0; deltaTime_v = 0; time_v = 0; realtime_v = 0; timeScale = 1; fixedDeltaTime = 0.02f; fixedTime = 0; frameCount = 0;
		}
	}

	public enum RuntimePlatform { WindowsPlayer, OSXPlayer, LinuxPlayer, IPhonePlayer, Android, WindowsEditor, OSXEditor }

	public static class Application
	{
		internal static string loadedLevelName_v = "";
		internal static int loadedLevel_v;
		public static string loadedLevelName { get { return loadedLevelName_v; } }
		public static int loadedLevel { get { return loadedLevel_v; } }
		public static int targetFrameRate = -1;
		/// <summary>
		/// Always LinuxPlayer, unlike Unity, which reports the platform the program actually runs
		/// on.
		/// </summary>
		public static RuntimePlatform platform { get { return RuntimePlatform.LinuxPlayer; } }
		// The scene is changed at the end of the frame; outside a frame, at once.
		public static void LoadLevel(string name) { if (Host.InFrame) Engine.pendingLevel = name; else Engine.LoadLevelNow(name); }
		/// <summary>
		/// The index is turned into its decimal text and loaded as a scene of that name, whereas
		/// Unity loads the scene at that index in the build list.
		/// </summary>
		public static void LoadLevel(int index) { LoadLevel(index.ToString()); }
		public static AsyncOperation LoadLevelAsync(string name) { LoadLevel(name); return new AsyncOperation(); }
		public static void Quit()
		{
			if (Engine.quitRequested) return;
			Engine.quitRequested = true;
			Engine.Broadcast("OnApplicationQuit", null);
		}
	}

	public struct Resolution
	{
		public int width, height, refreshRate;
		public override string ToString() { return width + " x " + height + " @ " + refreshRate + "Hz"; }
	}

	public static class Screen
	{
		internal static int width_v = 1280, height_v = 720;
		internal static bool fullScreen_v = true;
		public static int width { get { return width_v; } }
		public static int height { get { return height_v; } }
		public static bool fullScreen { get { return fullScreen_v; } set { fullScreen_v = value; } }
		public static bool showCursor = true;
		public static Resolution currentResolution { get { return new Resolution { width = width_v, height = height_v, refreshRate = 60 }; } }
		public static Resolution[] resolutions = {
			new Resolution { width = 800, height = 600, refreshRate = 60 }, new Resolution { width = 1024, height = 768, refreshRate = 60 },
			new Resolution { width = 1280, height = 720, refreshRate = 60 }, new Resolution { width = 1920, height = 1080, refreshRate = 60 } };
		public static void SetResolution(int w, int h, bool full) { width_v = w; height_v = h; fullScreen_v = full; }
		/// <summary>
		/// The refresh rate is ignored, unlike Unity, which requests it from the display.
		/// </summary>
		public static void SetResolution(int w, int h, bool full, int rate) { SetResolution(w, h, full); }
		internal static void Reset() { width_v = 1280; height_v = 720; fullScreen_v = true; showCursor = true; }
	}

	public static class QualitySettings
	{
		static int level = 3;
		static readonly string[] names_v = { "Fastest", "Fast", "Simple", "Good", "Beautiful", "Fantastic" };
		// A new array on each call, as in Unity.
		public static string[] names { get { return (string[])names_v.Clone(); } }
		public static int vSyncCount = 1;
		public static int GetQualityLevel() { return level; }
		public static void SetQualityLevel(int index) { level = Mathf.Clamp(index, 0, names_v.Length - 1); }
		public static void SetQualityLevel(int index, bool applyExpensiveChanges) { SetQualityLevel(index); }
		internal static void Reset() { level = 3; vSyncCount = 1; }
	}

	// Real storage in memory; the host loads and saves it as a file.
	public static class PlayerPrefs
	{
		internal static Dictionary<string, object> values = new Dictionary<string, object>();
		public static void SetInt(string key, int v) { values[key] = v; }
		public static void SetFloat(string key, float v) { values[key] = v; }
		public static void SetString(string key, string v) { values[key] = v ?? ""; }
		public static int GetInt(string key) { return GetInt(key, 0); }
		public static int GetInt(string key, int d) { object v; return values.TryGetValue(key, out v) && v is int ? (int)v : d; }
		public static float GetFloat(string key) { return GetFloat(key, 0); }
		public static float GetFloat(string key, float d) { object v; return values.TryGetValue(key, out v) && v is float ? (float)v : d; }
		public static string GetString(string key) { return GetString(key, ""); }
		public static string GetString(string key, string d) { object v; return values.TryGetValue(key, out v) && v is string ? (string)v : d; }
		public static void DeleteAll() { values.Clear(); }

		internal static void Load(string path)
		{
			values.Clear();
			if (!File.Exists(path)) return;
			foreach (string line in File.ReadAllLines(path))
			{
				string[] p = line.Split(new[] { '\t' }, 3);
				if (p.Length < 3) continue;
				string v = Uri.UnescapeDataString(p[2]);
				if (p[0] == "i") values[p[1]] = int.Parse(v, CultureInfo.InvariantCulture);
				else if (p[0] == "f") values[p[1]] = float.Parse(v, CultureInfo.InvariantCulture);
				else values[p[1]] = v;
			}
		}
		internal static void Write(string path)
		{
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, object> kv in values)
			{
				string kind = kv.Value is int ? "i" : kv.Value is float ? "f" : "s";
				string v = kv.Value is float ? ((float)kv.Value).ToString("R", CultureInfo.InvariantCulture) : Convert.ToString(kv.Value, CultureInfo.InvariantCulture);
				lines.Add(kind + "\t" + kv.Key + "\t" + Uri.EscapeDataString(v));
			}
			File.WriteAllLines(path, lines);
		}
	}

	public static class Resources
	{
		// Art is not part of the project: a blank placeholder named after its path.
		public static Object Load(string path) { return new Sprite { name = path }; }
		/// <summary>
		/// This never gives null: any path yields a new object named after it, while Unity gives
		/// null for a path with no asset.
		/// </summary>
		public static Object Load(string path, Type type)
		{
			Object o = typeof(Object).IsAssignableFrom(type) && type.GetConstructor(Type.EmptyTypes) != null ? (Object)Activator.CreateInstance(type) : new Sprite();
			o.name = path;
			return o;
		}
		public static T Load<T>(string path) where T : Object { return (T)Load(path, typeof(T)); }
	}

	public static class Debug
	{
		public static void Log(object message) { Host.WriteLine(message == null ? "Null" : message.ToString()); }
		public static void Log(object message, Object context) { Log(message); }
		public static void LogWarning(object message) { Log(message); }
		public static void LogError(object message) { Log("Error: " + message); }
		public static void LogException(Exception e) { Host.ReportException(e); }
		public static void DrawLine(Vector3 a, Vector3 b) { }
		public static void DrawLine(Vector3 a, Vector3 b, Color c) { }
		public static void DrawLine(Vector3 a, Vector3 b, Color c, float d) { }
	}
}
