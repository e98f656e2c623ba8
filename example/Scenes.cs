using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The scenes' objects, laid out as their inspectors would hold them (engine scenes are not part of
/// the project). Host.SceneLayout calls Layout when a scene is loaded.
/// </summary>
public static class Scenes
{
	public static readonly string[] ActionNames = { "Attack", "Cancel", "Heal", "Jump", "Menu", "EnemyMenu", "Ultra", "Dash" };
	public static readonly KeyCode[] Keys = { KeyCode.Z, KeyCode.Escape, KeyCode.R, KeyCode.UpArrow, KeyCode.M, KeyCode.E, KeyCode.Space, KeyCode.Q };
	public static readonly KeyCode[] Buttons = { KeyCode.Joystick1Button2, KeyCode.Joystick1Button1, KeyCode.Joystick1Button3, KeyCode.Joystick1Button0,
		KeyCode.Joystick1Button5, KeyCode.Joystick1Button7, KeyCode.Joystick1Button1, KeyCode.Joystick1Button4 };

	public static void Layout(string scene)
	{
		switch (scene)
		{
			case "splashScreen": SplashScreen(); break;
			default: Debug.Log("(the example lays out no objects for \"" + scene + "\")"); break;
		}
	}

	// Art is not part of the project: a blank clip of the given length.
	public static AudioClip Clip(string name, float seconds) { return AudioClip.Create(name, (int)(seconds * 44100), 1, 44100, false); }

	public static GameObject Camera()
	{
		GameObject cam = new GameObject("Main Camera");
		cam.tag = "MainCamera";
		cam.AddComponent<Camera>();
		cam.transform.position = new Vector3(0, 0, -10);
		return cam;
	}

	public static GameObject Canvas()
	{
		GameObject canvas = Host.NewUIObject("Canvas");
		canvas.AddComponent<Canvas>();
		return canvas;
	}

	// The object that holds the saved data and the key bindings.
	public static GameObject Data()
	{
		GameObject data = new GameObject("mainData");
		data.AddComponent<mainData>();
		inputManager input = data.AddComponent<inputManager>();
		input.keysNames_v = (string[])ActionNames.Clone();
		input.keysCodeKeyBoard_v = (KeyCode[])Keys.Clone();
		input.keysCodeKeyJoyPad_v = (KeyCode[])Buttons.Clone();
		return data;
	}

	// A one-shot sound prefab that destroys itself when done.
	public static GameObject SoundPrefab(string name, float seconds)
	{
		GameObject sound = new GameObject(name);
		sound.AddComponent<AudioSource>().clip = Clip(name, seconds);
		sound.AddComponent<destroyAudioOffPlay>();
		return Host.MakePrefab(sound);
	}

	// The black screen fade prefab.
	public static GameObject FadePrefab()
	{
		GameObject fade = Host.NewUIObject("fade");
		fade.AddComponent<Image>().color = new Color(0, 0, 0, 0);
		fadeImage f = fade.AddComponent<fadeImage>();
		f.force = 0.1f;
		f.delay_v = 0.05f;
		return Host.MakePrefab(fade);
	}

	// J1: the title screen.
	static void SplashScreen()
	{
		Camera();
		Canvas();
		GameObject data = Data();
		data.AddComponent<loadInputs>().mainData_s = data.GetComponent<mainData>();
		data.AddComponent<setDefaultMusicSoundAndIdioma>();
		data.AddComponent<esconderMouse>();
		inputLoadLevelFade title = new GameObject("pressStart").AddComponent<inputLoadLevelFade>();
		title.inputManager_s = data.GetComponent<inputManager>();
		title.audio_v = SoundPrefab("somStart", 0.5f);
		title.fade_v = FadePrefab();
	}
}
