/*
 * Drives the menu scene, and layouts built in Host.Layout, with button taps, one-frame stick
 * pushes and timed runs. It then checks which panels are shown, which controleDeMenu is enabled
 * and what it has selected, and what reaches PlayerPrefs and the loaded scene. The helpers wait
 * 0.3 s after each input, and OpenMenu opens the scene past the intro, with or without a save.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class J03MenuTest : EngineTest
{
	static bool Shown(string name) { return GameObject.Find(name) != null; }
	static controleDeMenu Menu(string name) { return GameObject.Find(name).GetComponent<controleDeMenu>(); }
	static void Press(string button) { Host.TapButton(button); Host.RunSeconds(0.3f); }
	/// <summary>
	/// A negative value moves the selection down, and the stick goes back to 0 after one frame, so
	/// each call makes a single step.
	/// </summary>
	static void Move(float vertical) { Host.SetAxis("VerticalMenu", vertical); Host.RunFrames(1); Host.SetAxis("VerticalMenu", 0); Host.RunSeconds(0.3f); }
	static void Down() { Move(-1); }
	static void RunUntilSceneChanges()
	{
		string scene = Application.loadedLevelName;
		// Gives up after 200 frames; if the scene never changes, the caller's next assert on the
		// scene name fails.
		for (int i = 0; i < 200 && Application.loadedLevelName == scene; i++) Host.RunFrames(1);
	}
	static void OpenMenu(bool save)
	{
		// assistiuVideo at 1 skips the intro; gravacao decides whether the play menu offers
		// Continue.
		PlayerPrefs.SetInt("assistiuVideo", 1);
		PlayerPrefs.SetInt("gravacao", save ? 1 : 0);
		Host.LoadScene("menu");
		Host.RunSeconds(0.3f);
	}

	[Fact]
	public void NewGameThroughModeAndDifficultyLoadsChosenSceneThroughLoadingScene()
	{
		OpenMenu(false);
		Press("Select");
		Assert.False(Menu("mainMenu").enabled);
		Assert.Equal("Newgame", Menu("playMenu").itemSelected_v);
		Press("Select");
		Down();
		Assert.Equal("waveNucleo", Menu("modeMenu").itemSelected_v);
		Press("Select");
		Down();
		Down();
		Assert.Equal("hard", Menu("difficultyMenu").itemSelected_v);
		// Tapped without the 0.3 s wait, so RunUntilSceneChanges stops at the first change, into
		// loadScene.
		Host.TapButton("Select");
		RunUntilSceneChanges();
		Assert.Equal("loadScene", Application.loadedLevelName);
		// loadScene gets its target through carregarCena; hard is stored as difficulty 2, and
		// gravacao turns 1 once a game starts.
		Assert.Equal("gamePlayNucleo", PlayerPrefs.GetString("carregarCena"));
		Assert.Equal(2, PlayerPrefs.GetInt("dificulty"));
		Assert.Equal(1, PlayerPrefs.GetInt("gravacao"));
		Host.RunSeconds(0.2f);
		Assert.Equal("gamePlayNucleo", Application.loadedLevelName);
		NoErrors();
	}

	[Fact]
	public void ContinueIsGreyedWithoutSaveAndResumesTheSavedGameWithOne()
	{
		OpenMenu(false);
		Press("Select");
		Assert.True(Shown("dark"));
		Down();
		// Without a save the dark object is shown, and one step down from Newgame reaches Cancel.
		Assert.Equal("Cancel", Menu("playMenu").itemSelected_v);

		OpenMenu(true);
		PlayerPrefs.SetInt("partGame", 1);
		PlayerPrefs.SetInt("dificulty", 1);
		Press("Select");
		Assert.False(Shown("dark"));
		Assert.Equal("Continue", Menu("playMenu").itemSelected_v);
		Host.TapButton("Select");
		RunUntilSceneChanges();
		Assert.Equal("loadScene", Application.loadedLevelName);
		Assert.Equal("gamePlayNucleo", PlayerPrefs.GetString("carregarCena"));
		Host.RunFrames(1);
		// With difficulty 1 saved, loadScene shows the normal hint.
		Assert.Equal("(hint for normal)", GameObject.Find("hint").GetComponent<Text>().text);
		NoErrors();
	}

	[Fact]
	public void NewGameOverASaveAsksFirst()
	{
		OpenMenu(true);
		Press("Select");
		// With a save the play menu starts on Continue; one step up and Select bring up the
		// confirm panel and disable the play menu.
		Move(1);
		Press("Select");
		Assert.True(Shown("confirm"));
		Assert.False(Menu("playMenu").enabled);
		// Cancel doesn't close the confirm panel, but one step down and Select do, giving control
		// back to the play menu.
		Press("Cancel");
		Assert.True(Shown("confirm"));
		Down();
		Press("Select");
		Assert.False(Shown("confirm"));
		Assert.True(Menu("playMenu").enabled);
		// Select twice opens the prompt again and takes its preselected choice, which leads to the
		// mode menu while gravacao still reads 1.
		Press("Select");
		Press("Select");
		Assert.False(Shown("confirm"));
		Assert.True(Shown("modeMenu"));
		Assert.Equal(1, PlayerPrefs.GetInt("gravacao"));
		NoErrors();
	}

	[Fact]
	public void CancelGoesBackOneMenuAtATime()
	{
		OpenMenu(false);
		Press("Select");
		Press("Select");
		Assert.True(Shown("modeMenu"));
		Press("Cancel");
		Assert.False(Shown("modeMenu"));
		Assert.True(Menu("playMenu").enabled);
		Press("Cancel");
		Assert.False(Shown("playMenu") || Shown("back"));
		Assert.True(Menu("mainMenu").enabled);
		Assert.True(Shown("somMenu(Clone)"));

		// Without a save, Select on the play menu's Cancel item also returns to the main menu.
		Press("Select");
		Down();
		Press("Select");
		Assert.False(Shown("playMenu") || Shown("back"));
		Assert.True(Menu("mainMenu").enabled);
		NoErrors();
	}

	[Fact]
	public void OptionOpensItsPanelsAndExitQuits()
	{
		OpenMenu(false);
		Down();
		Press("Select");
		Assert.True(Shown("options") && Shown("optionsTitle") && Shown("back"));
		Assert.False(Menu("mainMenu").enabled);
		Press("Cancel");
		Assert.False(Shown("options") || Shown("optionsTitle") || Shown("back"));
		// Cancel brings the main menu back with Play selected, not the item that opened the
		// options, so four downs from Play reach the exit item.
		Assert.Equal("Play", Menu("mainMenu").itemSelected_v);
		for (int i = 0; i < 4; i++) Down();
		Press("Select");
		Assert.True(Host.QuitRequested);
		NoErrors();
	}

	[Fact]
	public void OptionItemOpensItsSubMenuAndLabelsSwitchTabs()
	{
		controleDeMenu menu = null;
		GameObject panel = null;
		GameObject[] pages = new GameObject[2], tabs = new GameObject[2];
		Host.Layout(() =>
		{
			Scenes.Camera();
			GameObject canvas = Scenes.Canvas();
			menu = Scenes.MenuPanel("options", canvas, true, Scenes.Data(), Scenes.SoundPrefab("somMenu", 0.3f), "Sound", "tab0", "tab1");
			panel = Scenes.UI("soundPanel", canvas, false);
			// Select on Sound runs subMenus, which turns on the sound panel and turns off the
			// menu.
			subMenus sub = menu.transform.Find("Sound").gameObject.AddComponent<subMenus>();
			sub.actives_v = new[] { panel };
			sub.noActives_v = new GameObject[0];
			sub.scrEnable_v = new MonoBehaviour[0];
			sub.scrDisable_v = new MonoBehaviour[] { menu };
			menu.transform.Find("Sound").GetComponent<tags>().tags_v = new[] { "optionItem" };
			menu.transform.Find("Sound").GetComponent<itemControle>().baixo_v = "tab1";
			controleDeAbas abas = menu.gameObject.AddComponent<controleDeAbas>();
			for (int i = 0; i < 2; i++)
			{
				pages[i] = Scenes.UI("page" + i, canvas, i == 0);
				tabs[i] = Scenes.UI("tabOn" + i, canvas, i == 0);
				GameObject tab = menu.transform.Find("tab" + i).gameObject;
				// Items tagged label with a myNum act as tabs: moving onto one makes
				// controleDeAbas show page and marker number myNum.
				tab.GetComponent<tags>().tags_v = new[] { "label" };
				tab.AddComponent<myNum>().myNum_v = i;
			}
			abas.enableLabels_v = pages;
			abas.menuLabels_v = tabs;
			menu.controleDeAbas_s = abas;
		});
		Host.RunSeconds(0.3f);
		Down();
		// After Down onto tab1, page 1 and its marker are on and page 0's are off, yet the
		// selection reads Sound again.
		Assert.True(pages[1].activeSelf && tabs[1].activeSelf);
		Assert.False(pages[0].activeSelf || tabs[0].activeSelf);
		Assert.Equal("Sound", menu.itemSelected_v);
		Press("Select");
		Assert.True(panel.activeSelf);
		Assert.False(menu.enabled);
		NoErrors();
	}

	/// <summary>
	/// Builds a scroll on its own object with speed 10, the given limits, and two arrow images
	/// whose sprites it switches between overSprite_v and outSprite_v.
	/// </summary>
	static scroll Scroll(string name, bool vertical, float min, float max)
	{
		scroll s = new GameObject(name).AddComponent<scroll>();
		s.vertical_v = vertical;
		s.vel_v = 10;
		s.minScroll_v = min;
		s.maxScroll_v = max;
		s.setaEs_v = new GameObject("setaEs").AddComponent<Image>();
		s.setaDi_v = new GameObject("setaDi").AddComponent<Image>();
		s.overSprite_v = new Sprite();
		s.outSprite_v = new Sprite();
		return s;
	}

	[Fact]
	public void ScrollKeepsBetweenItsLimitsAndMovesTheBar()
	{
		scroll list = null, row = null;
		enableIfValueScrollBarr arrow = null;
		Host.Layout(() =>
		{
			list = Scroll("list", true, 0, 100);
			list.barr_v = Host.NewUIObject("barr").transform;
			arrow = new GameObject("arrowUp").AddComponent<enableIfValueScrollBarr>();
			arrow.barr_v = (RectTransform)list.barr_v;
			arrow.eu = arrow.gameObject.AddComponent<Image>();
			// row's max is below its min, so it scrolls toward negative x.
			row = Scroll("row", false, 0, -50);
		});
		Host.SetAxis("VerticalMenu", -1);
		Host.SetAxis("MovePlayer", 1);
		Host.RunSeconds(0.5f);
		Assert.InRange(list.transform.localPosition.y, 25, 35);
		Assert.Equal(list.overSprite_v, list.setaEs_v.sprite);
		Assert.Equal(list.outSprite_v, list.setaDi_v.sprite);
		// The bar's y is the list's y mapped by proporcao.getProporcao_f from 0..100 onto
		// 40.7..-49.4.
		Assert.Equal(proporcao.getProporcao_f(list.transform.localPosition.y, 0, 100, 40.7f, -49.4f), list.barr_v.localPosition.y, 3);
		Assert.True(arrow.eu.enabled);
		Assert.InRange(row.transform.localPosition.x, -35, -25);
		Assert.Equal(row.overSprite_v, row.setaDi_v.sprite);
		Host.RunSeconds(3);
		// After 3 more seconds each scroll sits at its far limit, with a little slack allowed past
		// it, and the arrow image is disabled.
		Assert.InRange(list.transform.localPosition.y, 95, 101.2f);
		Assert.InRange(row.transform.localPosition.x, -51.2f, -45);
		Assert.False(arrow.eu.enabled);
		NoErrors();
	}

	[Fact]
	public void LevelButtonLoadsOnlyWhenReleasedOverIt()
	{
		loadLevel button = null;
		Host.Layout(() =>
		{
			Scenes.Camera();
			button = new GameObject("button").AddComponent<loadLevel>();
			button.gameObject.AddComponent<BoxCollider>();
			button.gameObject.AddComponent<MeshRenderer>();
			button.overC = Color.red;
			button.audio_v = Scenes.SoundPrefab("click", 0.2f);
			button.name_v = "gamePlay";
			button.blackout_v = true;
			button.blackoutObj_v = Host.MakePrefab(new GameObject("blackout"));
		});
		Color normal = button.renderer.material.color;
		Vector3 center = new Vector3(Screen.width / 2, Screen.height / 2, 0);
		// Pressing over the button tints it red and plays the click; moving off restores the
		// colour, and a release away from the button loads nothing.
		Host.SetMousePosition(center);
		Host.Press("mouse 0");
		Host.RunFrames(1);
		Assert.Equal(Color.red, button.renderer.material.color);
		Assert.True(Shown("click(Clone)"));
		Host.SetMousePosition(Vector3.zero);
		Host.RunFrames(1);
		Assert.Equal(normal, button.renderer.material.color);
		Host.Release("mouse 0");
		Host.RunSeconds(1.5f);
		Assert.False(Shown("blackout(Clone)"));

		// Press and release over the button show the blackout at once; Host.Layout loaded no
		// scene, so the name stays empty until gamePlay loads about a second later.
		Host.SetMousePosition(center);
		Host.Press("mouse 0");
		Host.RunFrames(1);
		Host.Release("mouse 0");
		Host.RunFrames(1);
		Assert.True(Shown("blackout(Clone)"));
		Assert.Equal("", Application.loadedLevelName);
		Host.RunSeconds(1);
		Assert.Equal("gamePlay", Application.loadedLevelName);
		NoErrors();
	}

	[Fact]
	public void TimedLoadGoesThroughLoadingSceneOrToTheLastScene()
	{
		Host.Layout(() =>
		{
			loadLevelInTime wait = Scenes.Camera().AddComponent<loadLevelInTime>();
			wait.levelname_v = "gamePlay";
			wait.time_v = 0.5f;
			wait.loadingByte_v = true;
		});
		// With time_v at 0.5 s nothing happens by 0.4 s; by 0.6 s loadingByte_v has routed through
		// loadScene with carregarCena set, and gamePlay follows 0.2 s later.
		Host.RunSeconds(0.4f);
		Assert.Equal("", Application.loadedLevelName);
		Host.RunSeconds(0.2f);
		Assert.Equal("loadScene", Application.loadedLevelName);
		Assert.Equal("gamePlay", PlayerPrefs.GetString("carregarCena"));
		Host.RunSeconds(0.2f);
		Assert.Equal("gamePlay", Application.loadedLevelName);

		// With loadLastScene_v the loader goes to the scene saved by setLastScene_f instead of
		// levelname_v.
		mainData.setLastScene_f("gamePlayNucleo");
		Host.Layout(() =>
		{
			loadLevelInTime wait = Scenes.Camera().AddComponent<loadLevelInTime>();
			wait.levelname_v = "gamePlay";
			wait.loadLastScene_v = true;
		});
		Host.RunFrames(3);
		Assert.Equal("gamePlayNucleo", Application.loadedLevelName);
		NoErrors();
	}

}
