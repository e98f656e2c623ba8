using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

/// <summary>
/// Starts the game: lays out the first scene, "splashScreen", runs it frame by frame and presses the
/// keys given on the command line, following Application.LoadLevel. PlayerPrefs are loaded from a
/// file at start and saved there when the program stops.
///   dotnet run --project example -- [--prefs FILE] STEP...
/// A step is a key to tap (a KeyCode name such as Z, Return, UpArrow, Joystick1Button2), then one
/// second of frames; "button:NAME" taps a named button; "+KEY"/"-KEY" hold and release a key;
/// "AXIS=VALUE" sets an axis; a number runs that many frames (0.02 s each).
/// </summary>
public static class Program
{
	static Dictionary<string, object> shownPrefs = new Dictionary<string, object>();

	public static int Main(string[] args)
	{
		string prefsFile = "playerprefs.txt";
		List<string> steps = new List<string>(args);
		int p = steps.IndexOf("--prefs");
		if (p >= 0 && p + 1 < steps.Count) { prefsFile = steps[p + 1]; steps.RemoveRange(p, 2); }

		Host.Reset();
		Host.LoadPrefs(prefsFile);
		Console.WriteLine("PlayerPrefs loaded from " + prefsFile + " (" + Host.Prefs().Count + " keys)");
		foreach (KeyValuePair<string, object> kv in Host.Prefs()) shownPrefs[kv.Key] = kv.Value;
		Host.SceneLayout = Scenes.Layout;
		Host.LoadScene("splashScreen");
		Run(5);
		foreach (string step in steps)
		{
			if (Host.QuitRequested) break;
			Console.WriteLine("> " + step);
			int frames;
			if (int.TryParse(step, out frames)) { Run(frames); continue; }
			int eq = step.IndexOf('=');
			if (eq > 0) { Host.SetAxis(step.Substring(0, eq), float.Parse(step.Substring(eq + 1), CultureInfo.InvariantCulture)); Run(1); continue; }
			if (step.StartsWith("+")) { Host.Press(Key(step.Substring(1))); Run(1); continue; }
			if (step.StartsWith("-")) { Host.Release(Key(step.Substring(1))); Run(1); continue; }
			Host.Tap(Key(step));
			Run(50);
		}
		Run(100);
		Host.Quit();
		Host.SavePrefs(prefsFile);
		Console.WriteLine("Stopped in scene \"" + Application.loadedLevelName + "\"; PlayerPrefs saved to " + prefsFile);
		return 0;
	}

	// A KeyCode name, or "button:NAME" for a named input button.
	static string Key(string name)
	{
		if (name.StartsWith("button:")) return name;
		return Input.KeyName((KeyCode)Enum.Parse(typeof(KeyCode), name, true));
	}

	// Runs frames and prints each PlayerPrefs value that the game writes.
	static void Run(int frames)
	{
		for (int i = 0; i < frames && !Host.QuitRequested; i++)
		{
			Host.RunFrames(1);
			foreach (KeyValuePair<string, object> kv in Host.Prefs())
			{
				object old;
				if (shownPrefs.TryGetValue(kv.Key, out old) && Equals(old, kv.Value)) continue;
				shownPrefs[kv.Key] = kv.Value;
				Console.WriteLine("PlayerPrefs " + kv.Key + " = " + Convert.ToString(kv.Value, CultureInfo.InvariantCulture));
			}
		}
	}
}
