// Stand-in for Unity's engine (UnityEngine): a simulated keyboard, joypad, mouse and touch screen
// that the host drives (see Host).
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace UnityEngine
{
	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public int fingerId;
		public Vector2 position, deltaPosition;
		public float deltaTime;
		public int tapCount;
		public TouchPhase phase;
	}

	public static class Input
	{
		internal static HashSet<string> held = new HashSet<string>(), down = new HashSet<string>(), up = new HashSet<string>();
		internal static List<KeyValuePair<string, bool>> queued = new List<KeyValuePair<string, bool>>();
		internal static HashSet<string> tapped = new HashSet<string>(), tappedDown = new HashSet<string>();
		internal static Dictionary<string, float> axes = new Dictionary<string, float>();
		internal static Touch[] touches_v = new Touch[0];
		public static Vector3 mousePosition;

		// Unity's names of keys: "a", "left shift", "joystick 1 button 3", "return".
		public static string KeyName(KeyCode k)
		{
			string s = k.ToString();
			Match m = Regex.Match(s, @"^Joystick(\d)Button(\d+)$");
			if (m.Success) return "joystick " + m.Groups[1].Value + " button " + m.Groups[2].Value;
			m = Regex.Match(s, @"^JoystickButton(\d+)$");
			if (m.Success) return "joystick button " + m.Groups[1].Value;
			m = Regex.Match(s, @"^Alpha(\d)$");
			if (m.Success) return m.Groups[1].Value;
			m = Regex.Match(s, @"^Keypad(\d)$");
			if (m.Success) return "[" + m.Groups[1].Value + "]";
			m = Regex.Match(s, @"^Mouse(\d)$");
			if (m.Success) return "mouse " + m.Groups[1].Value;
			m = Regex.Match(s, @"^(Up|Down|Left|Right)Arrow$");
			if (m.Success) return m.Groups[1].Value.ToLowerInvariant();
			return Regex.Replace(s, "(?<=[a-z])(?=[A-Z])", " ").ToLowerInvariant();
		}

		internal static void BeginFrame()
		{
			down.Clear(); up.Clear();
			// A tapped key goes up the frame after the one it went down in.
			foreach (string k in tappedDown) if (held.Remove(k)) up.Add(k);
			tappedDown.Clear();
			foreach (KeyValuePair<string, bool> q in queued)
			{
				if (q.Value) { if (held.Add(q.Key)) down.Add(q.Key); }
				else if (held.Remove(q.Key)) up.Add(q.Key);
			}
			queued.Clear();
			tappedDown.UnionWith(tapped);
			tapped.Clear();
		}
		internal static void Reset() { held.Clear(); down.Clear(); up.Clear(); queued.Clear(); tapped.Clear(); tappedDown.Clear(); axes.Clear(); touches_v = new Touch[0]; mousePosition = Vector3.zero; }

		public static bool GetKey(KeyCode k) { return held.Contains(KeyName(k)); }
		public static bool GetKeyDown(KeyCode k) { return down.Contains(KeyName(k)); }
		public static bool GetKeyUp(KeyCode k) { return up.Contains(KeyName(k)); }
		public static bool GetKey(string k) { return held.Contains(k); }
		public static bool GetKeyDown(string k) { return down.Contains(k); }
		public static bool GetKeyUp(string k) { return up.Contains(k); }
		// Buttons named in the input settings are pressed by the host under "button:" + name.
		public static bool GetButtonDown(string b) { return down.Contains("button:" + b); }
		/// <summary>
		/// An axis the host has not set reads 0 in this stub, unlike Unity, which throws an
		/// ArgumentException for an axis not set up in the input settings.
		/// </summary>
		public static float GetAxis(string a) { float v; return axes.TryGetValue(a, out v) ? v : 0; }
		/// <summary>
		/// This stub snaps any nonzero value to 1 or -1, unlike Unity, where a joystick axis read
		/// raw keeps its fraction.
		/// </summary>
		public static float GetAxisRaw(string a) { float v = GetAxis(a); return v > 0 ? 1 : v < 0 ? -1 : 0; }
		public static bool GetMouseButtonDown(int b) { return down.Contains("mouse " + b); }
		public static bool GetMouseButtonUp(int b) { return up.Contains("mouse " + b); }
		public static int touchCount { get { return touches_v.Length; } }
		public static Touch[] touches { get { return (Touch[])touches_v.Clone(); } }
		public static Touch GetTouch(int i) { return touches_v[i]; }
	}
}
