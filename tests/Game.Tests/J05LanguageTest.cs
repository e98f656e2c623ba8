/*
 * Drives the language panel and the first-launch language prompt through the engine host, and
 * checks what a choice saves and which texts and objects it switches. LanguagePanel builds a menu
 * whose every language item closes the panel through one shared cancelMenu, which then reactivates
 * the objects passed in. Choose moves the selection down from the starting item and presses
 * Select. Host.Layout builds each scene before any frame runs, and the static mainData.idioma_v is
 * reset around every test so no test sees another's language.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class J05LanguageTest : EngineTest
{
	/// <summary>
	/// Order matters: Choose(n) steps n items down from "English", so Choose(1) lands on
	/// "Portugues", which the tests assert.
	/// </summary>
	static readonly string[] Languages = { "English", "Portugues", "Espanhol", "Alemao", "Russo", "Frances" };

	// The game's language is a static of mainData: each test starts and ends in English.
	public J05LanguageTest() { mainData.idioma_v = "English"; }
	/// <summary>
	/// Resets before base.Dispose, so the language is English again whatever the test chose.
	/// </summary>
	public override void Dispose() { mainData.idioma_v = "English"; base.Dispose(); }

	// The language panel under "an/languageMenu": each language closes it, as its cancel button does.
	static GameObject LanguagePanel(GameObject data, params GameObject[] open)
	{
		GameObject panel = Host.NewUIObject("idiomas");
		GameObject an = Host.NewUIObject("an");
		an.transform.parent = panel.transform;
		// The menu sits under "an" inside "idiomas", so closing "idiomas" takes the whole menu
		// with it; the first test checks it is no longer found.
		controleDeMenu menu = Menus.Menu("languageMenu", an.transform, "English", Languages);
		menu.tag = "language";
		menu.mainData_s = data.GetComponent<mainData>();
		// The cancel acts on the panel itself; objActive_v lists what it reactivates on close,
		// which is the hud in the first test and nothing on the first-launch prompt.
		cancelMenu cancel = Menus.Cancel(panel, panel);
		cancel.objActive_v = open;
		foreach (string l in Languages)
		{
			cancelActionForButton b = menu.transform.Find(l).gameObject.AddComponent<cancelActionForButton>();
			b.inputManager_s = data.GetComponent<inputManager>();
			b.cancel_s = cancel;
			b.audio_v = Scenes.SoundPrefab("somConfirma", 0.2f);
		}
		return panel;
	}

	static void Choose(int steps)
	{
		// Each input is followed by a 0.3 s wait, and two frames after Select pass before the
		// caller asserts.
		Host.RunSeconds(0.3f);
		for (int i = 0; i < steps; i++) { Menus.Axis("VerticalMenu", -1); Host.RunSeconds(0.3f); }
		Host.TapButton("Select");
		Host.RunFrames(2);
	}

	[Fact]
	public void ChoosingALanguageSavesItAndSwitchesTextsAndObjects()
	{
		GameObject hud = null, pt = null;
		Text title = null;
		Host.Layout(() =>
		{
			Scenes.Camera();
			Scenes.Canvas();
			GameObject data = Scenes.Data();
			hud = Host.NewUIObject("hud");
			// The hud starts inactive, so finding it active after the choice shows that the
			// panel's closing reactivated it.
			hud.SetActive(false);
			LanguagePanel(data, hud);
			title = Host.NewUIObject("titulo").AddComponent<Text>();
			title.transform.parent = hud.transform;
			changeIdiomaStatic t = title.gameObject.AddComponent<changeIdiomaStatic>();
			t.static_v = true;
			t.english_v = "Options";
			t.portugues_v = "Opções";
			GameObject en = Host.NewUIObject("en"), local = Host.NewUIObject("aviso");
			pt = Host.NewUIObject("pt");
			en.transform.parent = pt.transform.parent = local.transform.parent = hud.transform;
			// With English, obj_ig is shown; after choosing Portugues, the test expects pt active
			// and "en" no longer found.
			activeObjForLanguage o = local.AddComponent<activeObjForLanguage>();
			o.obj_ig = en;
			o.obj_pt = pt;
			activeForLanguage a = Host.NewUIObject("placa").AddComponent<activeForLanguage>();
			a.transform.parent = hud.transform;
			a.parent_v = hud.transform;
			// objs[0] is the English prefab and objs[1] the other one; the chosen one is instanced
			// under parent_v as "(Clone)".
			a.objs = new[] { Host.MakePrefab(new GameObject("placaEn")), Host.MakePrefab(new GameObject("placaPt")) };
		});
		Choose(1);
		Assert.Equal("Portugues", PlayerPrefs.GetString("idioma"));
		Assert.Null(GameObject.Find("idiomas"));
		Assert.True(hud.activeSelf);
		Assert.Equal("Opções", title.text);
		Assert.True(pt.activeSelf);
		Assert.Null(GameObject.Find("en"));
		Assert.NotNull(hud.transform.Find("placaPt(Clone)"));
		NoErrors();
	}

	[Fact]
	public void AnyLanguageOtherThanEnglishShowsThePortugueseObject()
	{
		// Set before Layout, so the component starts with "Espanhol" and still instances objs[1],
		// the Portuguese one.
		mainData.idioma_v = "Espanhol";
		Transform hud = null;
		Host.Layout(() =>
		{
			activeForLanguage a = Host.NewUIObject("placa").AddComponent<activeForLanguage>();
			a.parent_v = hud = a.transform;
			a.objs = new[] { Host.MakePrefab(new GameObject("placaEn")), Host.MakePrefab(new GameObject("placaPt")) };
		});
		Host.RunFrames(1);
		Assert.NotNull(hud.Find("placaPt(Clone)"));
		NoErrors();
	}

	[Fact]
	public void FirstLaunchAsksTheLanguageBeforeTheTitleAndLaterLaunchesDoNot()
	{
		// Launch 0 stores primeiroIdioma as 0, a first launch; launch 1 stores 1. Host.Reset
		// clears the scene and state between the two.
		for (int launch = 0; launch < 2; launch++)
		{
			Host.Reset();
			PlayerPrefs.SetInt("primeiroIdioma", launch);
			Host.LoadScene("splashScreen");
			Text press = null;
			Host.Layout(() =>
			{
				GameObject cam = Scenes.Camera();
				loadLevelInTime load = cam.AddComponent<loadLevelInTime>();
				load.levelname_v = "menu";
				load.time_v = 0.5f;
				// Starts disabled; the test expects "menu" to be loaded 0.5 s after the language
				// is chosen, not before.
				load.enabled = false;
				GameObject canvas = Scenes.Canvas();
				GameObject data = Scenes.Data();
				press = Host.NewUIObject("pressStart").AddComponent<Text>();
				press.enabled = false;
				changeIdiomaStatic t = press.gameObject.AddComponent<changeIdiomaStatic>();
				t.english_v = "Press start";
				t.portugues_v = "Aperte start";
				addIdiomaPrimeiraVez first = canvas.AddComponent<addIdiomaPrimeiraVez>();
				first.enableScr_v = press;
				first.parent_v = canvas.transform;
				first.idiomas_v = Host.MakePrefab(LanguagePanel(data));
			});
			// On a later launch the press-start text is enabled at once and no language panel is
			// instanced.
			if (launch == 1) { Assert.True(press.enabled); Assert.Null(GameObject.Find("idiomas(Clone)")); continue; }
			Assert.False(press.enabled);
			Host.RunFrames(1);
			// Cancel is pressed while the prompt is open; the next asserts show the panel stays
			// and the text is still English.
			Host.TapButton("Cancel");
			Host.RunFrames(2);
			Assert.NotNull(GameObject.Find("idiomas(Clone)"));
			Assert.Equal("Press start", press.text);
			Choose(1);
			Assert.Null(GameObject.Find("idiomas(Clone)"));
			Assert.Equal("Aperte start", press.text);
			// After the choice, the first-language flag reads 1, so the next launch skips the
			// prompt.
			Assert.Equal(1, mainData.getLoadPrimeiroIdioma_f());
			Host.RunSeconds(0.5f);
			Assert.Equal("menu", Application.loadedLevelName);
		}
		NoErrors();
	}
}
