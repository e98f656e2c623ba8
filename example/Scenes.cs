using System.Collections.Generic;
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
			case "menu": Menu(); break;
			case "loadScene": LoadingScene(); break;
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

	// A UI object under a parent, shown or hidden as the scene holds it.
	public static GameObject UI(string name, GameObject parent, bool active)
	{
		GameObject g = Host.NewUIObject(name);
		g.transform.parent = parent.transform;
		g.SetActive(active);
		return g;
	}

	// A menu panel of controleDeMenu: its children tagged "menuItem" are the items, in a column
	// (VerticalMenu moves up and down), each with a "select" highlight; all but "Cancel" are tagged
	// main menu items.
	public static controleDeMenu MenuPanel(string name, GameObject parent, bool active, GameObject data, GameObject sound, params string[] items)
	{
		controleDeMenu menu = UI(name, parent, active).AddComponent<controleDeMenu>();
		menu.selecaoPadrao_v = items[0];
		menu.inputManager_s = data.GetComponent<inputManager>();
		menu.mainData_s = data.GetComponent<mainData>();
		menu.itens_v = menu.activeOnClick_v = new GameObject[0];
		menu.spriteItem_v = menu.changeColorImageOnclick_v = new Image[0];
		menu.audioSelect_v = menu.audioConfirm_v = menu.audioCancel_v = sound;
		menu.fade_v = FadePrefab();
		for (int i = 0; i < items.Length; i++)
		{
			GameObject item = UI(items[i], menu.gameObject, true);
			item.tag = "menuItem";
			itemControle ic = item.AddComponent<itemControle>();
			ic.cima_v = i > 0 ? items[i - 1] : "";
			ic.baixo_v = i + 1 < items.Length ? items[i + 1] : "";
			ic.esquerda_v = ic.direita_v = "";
			ic.Icima_v = ic.Ibaixo_v = ic.Iesquerda_v = ic.Idireita_v = new string[0];
			ic.activeOnClick_v = ic.innactiveOnClick_v = new GameObject[0];
			UI("select", item, true).AddComponent<Image>().enabled = false;
			if (items[i] != "Cancel") item.AddComponent<tags>().tags_v = new[] { "mainMenuItem" };
		}
		return menu;
	}

	// Shown, a sub-menu hides `hide` and switches its parent's scripts off; Cancel hides it and `back`
	// and switches them on again; hidden, its menu goes back to its first item.
	public static cancelMenu SubMenu(GameObject panel, GameObject sound, GameObject[] hide, MonoBehaviour[] parent, params GameObject[] back)
	{
		startConfigEnableMenu show = panel.AddComponent<startConfigEnableMenu>();
		show.objInative_v = hide;
		show.objActive_v = new GameObject[0];
		show.scrActive_v = new MonoBehaviour[0];
		show.scrInactive_v = parent;
		show.playAnimation_v = new Animation[0];
		show.animationName_v = new string[0];
		cancelMenu cancel = panel.AddComponent<cancelMenu>();
		cancel.audio_v = sound;
		cancel.objInative_v = new List<GameObject>(back) { panel }.ToArray();
		cancel.objActive_v = new GameObject[0];
		cancel.scrActive_v = parent;
		cancel.scrInactive_v = new MonoBehaviour[0];
		cancel.playAnimation_v = new Animation[0];
		cancel.animationName_v = new string[0];
		controleDeMenu own = panel.GetComponent<controleDeMenu>();
		if (own) panel.AddComponent<menureconfig>().cm_s = new[] { own };
		return cancel;
	}

	// J3: the loading scene loads the scene named in "carregarCena" and shows a hint for the difficulty.
	static void LoadingScene()
	{
		Camera();
		GameObject canvas = Canvas();
		UI("loading", canvas, true).AddComponent<Loading>();
		sugestao hint = UI("hint", canvas, true).AddComponent<sugestao>();
		hint.text_v = hint.gameObject.AddComponent<Text>();
		hint.textoEasy_v = "(hint for easy)";
		hint.textoNormal_v = "(hint for normal)";
	}

	// J2, J3: the menu scene. A first run shows the pre-intro, whose text then starts the intro video;
	// the attack key skips it to the game object, which holds the main menu and its sub-menus.
	static void Menu()
	{
		Camera cam = Camera().GetComponent<Camera>();
		GameObject canvas = Canvas();
		GameObject data = Data();
		data.AddComponent<mainMenu>().mainData_s = data.GetComponent<mainData>();
		GameObject sound = SoundPrefab("somMenu", 0.3f);

		GameObject musica = new GameObject("musica");
		AudioSource source = musica.AddComponent<AudioSource>();
		source.enabled = false;
		musicPlayRandom music = musica.AddComponent<musicPlayRandom>();
		music.audio_v = new[] { Clip("tema", 60) };
		music.enabled = false;

		GameObject game = UI("game", canvas, false);
		game.AddComponent<activeAudioSourceOnEnable>().as_v = source;
		GameObject intro = UI("intro", canvas, false);
		intro.tag = "video";
		GameObject preIntro = UI("preIntro", canvas, false);
		fadeTextPreIntro credit = UI("credit", preIntro, true).AddComponent<fadeTextPreIntro>();
		credit.eu = credit.gameObject.AddComponent<Text>();
		credit.velFade_v = 0.1f;
		credit.secondsDelay_v = 0.5f;
		fadeText title = UI("title", preIntro, true).AddComponent<fadeText>();
		title.eu = title.gameObject.AddComponent<Text>();
		title.velFade_v = 0.1f;
		title.secondsDelay_v = 1;
		title.intro_v = intro;

		controleDeMenu main = MenuPanel("mainMenu", game, true, data, sound, "Play", "Option", "Extras", "Replay", "Exit");
		GameObject back = UI("back", game, false), options = UI("options", game, false), optionsTitle = UI("optionsTitle", game, false), extras = UI("extras", game, false);
		controleDeMenu play = MenuPanel("playMenu", game, false, data, sound, "Newgame", "Continue", "Cancel");
		controleDeMenu confirm = MenuPanel("confirm", game, false, data, sound, "Yes", "No");
		confirm.tag = "confirma";
		controleDeMenu mode = MenuPanel("modeMenu", game, false, data, sound, "waveMode", "waveNucleo", "testMode");
		controleDeMenu difficulty = MenuPanel("difficultyMenu", game, false, data, sound, "normal", "easy", "hard");
		main.activeOnClick_v = new[] { play.gameObject, back, options, optionsTitle, extras };
		play.activeOnClick_v = new[] { confirm.gameObject, mode.gameObject };
		confirm.activeOnClick_v = new[] { mode.gameObject };
		mode.activeOnClick_v = new[] { difficulty.gameObject };
		SubMenu(options, sound, new GameObject[0], new MonoBehaviour[] { main }, back, optionsTitle);
		SubMenu(extras, sound, new GameObject[0], new MonoBehaviour[] { main }, back);
		cancelMenu playCancel = SubMenu(play.gameObject, sound, new GameObject[0], new MonoBehaviour[] { main }, back);
		SubMenu(confirm.gameObject, sound, new GameObject[0], new MonoBehaviour[] { play });
		cancelMenu modeCancel = SubMenu(mode.gameObject, sound, new[] { confirm.gameObject }, new MonoBehaviour[] { play, playCancel });
		SubMenu(difficulty.gameObject, sound, new GameObject[0], new MonoBehaviour[] { mode, modeCancel });
		options.AddComponent<menureconfig>().cm_s = new[] { main };
		// The Cancel item does what the cancel key does; a greyed Continue is stepped over.
		play.acriveOtherControleMenu_s = main;
		play.transform.Find("Cancel").GetComponent<itemControle>().innactiveOnClick_v = new[] { play.gameObject, back };
		play.transform.Find("Cancel").GetComponent<itemControle>().Icima_v = new[] { "Newgame" };
		play.transform.Find("Newgame").GetComponent<itemControle>().Ibaixo_v = new[] { "Cancel" };
		GameObject cont = play.transform.Find("Continue").gameObject;
		ativeItemForCondition condition = cont.AddComponent<ativeItemForCondition>();
		condition.ic_s = cont.GetComponent<itemControle>();
		condition.controleDeMenu_s = play;
		condition.dark_v = UI("dark", cont, false);

		Image black = UI("fadeStart", game, true).AddComponent<Image>();
		fadeImage clear = black.gameObject.AddComponent<fadeImage>();
		clear.force = 0.1f;
		clear.delay_v = 0.05f;
		clear.clarearOnStart_v = clear.destroyThisOnEnding_v = true;

		GameObject video = UI("video", intro, true);
		video.AddComponent<Image>();
		playVideoImage player = video.AddComponent<playVideoImage>();
		player.inputManager_s = data.GetComponent<inputManager>();
		startGame start = new GameObject("startGame").AddComponent<startGame>();
		start.tag = "startGame";
		start.game_v = game;
		start.preIntro_v = preIntro;
		start.intro_v = intro;
		start.fistMusic_v = Clip("intro", 30);
		start.music_s = music;
		start.music_as = source;
		start.enableOnEndVideo_s = main;
		start.cameraGame_v = cam;
		start.fade_v = black;
		player.startGame_s = start;
	}
}
