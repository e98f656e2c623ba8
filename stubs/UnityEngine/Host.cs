// The host API of the engine stand-in (not Unity's): what the Unity player and editor would do
// around the scripts. The example and the tests lay out scenes, run frames and drive the input here.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public static class Host
	{
		// Lays out the named scene after Application.LoadLevel has cleared the old one.
		public static Action<string> SceneLayout;
		public static TextWriter Output = Console.Out;
		public static readonly List<string> Log = new List<string>();
		public static readonly List<Exception> Errors = new List<Exception>();
		public static bool InFrame { get; private set; }
		public static bool QuitRequested { get { return Engine.quitRequested; } }

		// A new world: no objects, time 0, no input, empty PlayerPrefs.
		public static void Reset()
		{
			Engine.Reset(); Time.Reset(); Input.Reset(); Physics.Reset(); GUI.Reset(); Screen.Reset(); QualitySettings.Reset();
			PlayerPrefs.values.Clear();
			Application.loadedLevelName_v = ""; Application.loadedLevel_v = 0;
			SceneLayout = null; Log.Clear(); Errors.Clear();
		}

		// Builds objects as a scene holds them: their fields are set before Awake and OnEnable run.
		public static void Layout(Action build)
		{
			int first = Engine.ObjectCount;
			bool held = Engine.suppressMessages;
			Engine.suppressMessages = true;
			try { build(); }
			finally { Engine.suppressMessages = held; }
			if (!held) Engine.AwakeNew(Engine.ObjectsFrom(first));
		}
		// Loads a scene by name, as the first scene of the player or Application.LoadLevel.
		public static void LoadScene(string name) { Engine.LoadLevelNow(name); }
		// Marks an object laid out as a prefab: an asset that Instantiate copies, outside the scene.
		public static GameObject MakePrefab(GameObject g) { g.asset = true; return g; }
		// A game object whose transform is a RectTransform, as UI objects have.
		public static GameObject NewUIObject(string name) { return new GameObject(name, true); }

		public static void RunFrames(int n)
		{
			for (int i = 0; i < n && !Engine.quitRequested; i++)
			{
				InFrame = true;
				try { Engine.Frame(); }
				finally { InFrame = false; }
			}
		}
		public static void RunSeconds(float seconds) { RunFrames((int)Math.Ceiling(seconds / Time.FrameStep - 1e-4)); }

		// Keys go down at the next frame and stay held until released; a tap releases after one frame.
		public static void Press(KeyCode k) { Press(Input.KeyName(k)); }
		public static void Release(KeyCode k) { Release(Input.KeyName(k)); }
		public static void Tap(KeyCode k) { Tap(Input.KeyName(k)); }
		public static void Press(string key) { Input.queued.Add(new KeyValuePair<string, bool>(key, true)); }
		public static void Release(string key) { Input.queued.Add(new KeyValuePair<string, bool>(key, false)); }
		public static void Tap(string key) { Press(key); Input.tapped.Add(key); }
		public static void PressButton(string name) { Press("button:" + name); }
		public static void ReleaseButton(string name) { Release("button:" + name); }
		public static void TapButton(string name) { Tap("button:" + name); }
		public static void SetAxis(string name, float value) { Input.axes[name] = value; }
		public static void SetTouches(params Touch[] touches) { Input.touches_v = touches; }
		public static void SetMousePosition(Vector3 p) { Input.mousePosition = p; }
		// GUI: the next OnGUI's GUI.Button with this text answers true; typed text goes into the next TextField.
		public static void Click(string buttonText) { GUI.clicks.Add(buttonText); }
		public static void Type(string text) { GUI.typed += text; }

		public static Dictionary<string, object> Prefs() { return new Dictionary<string, object>(PlayerPrefs.values); }
		public static void LoadPrefs(string path) { PlayerPrefs.Load(path); }
		public static void SavePrefs(string path) { PlayerPrefs.Write(path); }
		// The player quitting: OnApplicationQuit, as Application.Quit sends it.
		public static void Quit() { Application.Quit(); }
		public static void Focus(bool focus) { Engine.Broadcast("OnApplicationFocus", focus); }

		internal static void WriteLine(string line) { Log.Add(line); if (Output != null) Output.WriteLine(line); }
		internal static void ReportException(Exception e)
		{
			Errors.Add(e);
			WriteLine("Exception: " + e.GetType().Name + ": " + e.Message + " " + (e.StackTrace ?? "").Split('\n')[0].Trim());
		}
	}
}
