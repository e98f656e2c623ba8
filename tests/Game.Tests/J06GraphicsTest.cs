/*
 * Exercises the graphics options: window and full toggles, a resolution chooser whose change must
 * be confirmed before a countdown runs out, and a quality chooser. Layout builds all of it once.
 * The two choosers open from subMenus items that disable the graphics menu while they are shown.
 * The confirm panel's cancel hides it and the resolution chooser and re-enables the graphics menu.
 * Select and Step each wait 0.3 s after their input, and each test asserts Screen and PlayerPrefs
 * values in sequence, so every step depends on the ones before it.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class J06GraphicsTest : EngineTest
{
	/// <summary>
	/// Assigned inside Layout's callback so the tests can reach them after the scene is built.
	/// </summary>
	controleDeMenu graphics;
	GameObject resolution, confirm, quality;

	// The quality names are shown in the game's language, a static of mainData.
	public J06GraphicsTest() { mainData.idioma_v = "English"; }

	/// <summary>
	/// Builds a controleResolucao with its text, arrows and sound; the caller sets resolution or
	/// graphic to pick what it lists.
	/// </summary>
	static controleResolucao Chooser(GameObject panel, inputManager input)
	{
		controleResolucao c = panel.AddComponent<controleResolucao>();
		c.inputManager_s = input;
		c.texto_v = Host.NewUIObject("txt").AddComponent<Text>();
		c.texto_v.transform.parent = panel.transform;
		c.textAnimator_v = c.texto_v.gameObject.AddComponent<Animator>();
		c.seta0Ant_v = Host.NewUIObject("seta0").AddComponent<Animator>();
		c.seta1Ant_v = Host.NewUIObject("seta1").AddComponent<Animator>();
		c.seta0Ant_v.transform.parent = c.seta1Ant_v.transform.parent = panel.transform;
		// One sound prefab serves both moving and selecting.
		c.audioMove_v = c.audioSelect_v = Scenes.SoundPrefab("somMove", 0.2f);
		return c;
	}

	// The graphics options: window, full, a resolution chooser with its confirmation, a quality chooser.
	void Layout()
	{
		Host.Layout(() =>
		{
			Scenes.Camera();
			Scenes.Canvas();
			GameObject data = Scenes.Data();
			data.AddComponent<loadResolution>();
			inputManager input = data.GetComponent<inputManager>();
			// Items run window, full, resolution, quality, starting on "resolution"; an axis of -1
			// moves down the list, so Step(-1) goes from resolution to quality and two Step(1) go
			// back to window.
			graphics = Menus.Menu("graphicsMenu", null, "resolution", "window", "full", "resolution", "quality");
			// spriteItem_v holds the window and full marks in that order;
			// mostrarSelecaoJanelaOuFull swaps their sprites to show the current mode.
			graphics.spriteItem_v = new[] { graphics.transform.Find("window/select").GetComponent<Image>(), graphics.transform.Find("full/select").GetComponent<Image>() };
			graphics.gameObject.AddComponent<mostrarSelecaoJanelaOuFull>().cm_s = graphics;
			Menus.Tag(graphics, "graphics");

			resolution = Host.NewUIObject("resolucao");
			resolution.SetActive(false);
			confirm = Menus.Menu("confirmMenu", null, "Yes", "Yes", "No").gameObject;
			confirm.SetActive(false);
			Menus.Tag(confirm.GetComponent<controleDeMenu>(), "graphics");
			// Cancelling the confirmation hides both the confirm panel and the resolution chooser
			// and re-enables the graphics menu.
			Menus.Cancel(confirm, confirm, resolution).scrActive_v = new MonoBehaviour[] { graphics };
			// The countdown on "Yes" shows its seconds in texto_v; the first test expects the
			// unconfirmed resolution to be undone after about ten seconds.
			countDown count = confirm.transform.Find("Yes").gameObject.AddComponent<countDown>();
			count.texto_v = Host.NewUIObject("contagem").AddComponent<Text>();
			count.cancel_s = confirm.GetComponent<cancelMenu>();
			Chooser(resolution, input).resolution = true;
			resolution.GetComponent<controleResolucao>().choiseResolution_v = confirm;

			quality = Host.NewUIObject("qualidade");
			quality.SetActive(false);
			Chooser(quality, input).graphic = true;
			Menus.Cancel(quality, quality).scrActive_v = new MonoBehaviour[] { graphics };
			quality.AddComponent<showQuality>().scr_s = quality.GetComponent<controleResolucao>();

			foreach (GameObject panel in new[] { resolution, quality })
			{
				// Each item opens its own panel and disables the graphics menu, leaving the
				// chooser's inputs to the chooser.
				subMenus open = graphics.transform.Find(panel == resolution ? "resolution" : "quality").gameObject.AddComponent<subMenus>();
				open.actives_v = new[] { panel };
				open.noActives_v = new GameObject[0];
				open.scrEnable_v = new MonoBehaviour[0];
				open.scrDisable_v = new MonoBehaviour[] { graphics };
			}
		});
		// A short wait after layout before the first input.
		Host.RunSeconds(0.3f);
	}

	static void Select() { Host.TapButton("Select"); Host.RunSeconds(0.3f); }
	static void Step(int v) { Menus.Axis("VerticalMenu", v); Host.RunSeconds(0.3f); }

	[Fact]
	public void ResolutionAndQualityApplyAndSaveAndTheCountdownUndoesAnUnconfirmedOne()
	{
		Layout();
		// loadResolution has already written the starting width 1280 to rX.
		Assert.Equal(1280, PlayerPrefs.GetInt("rX"));
		Select();
		Assert.Equal("1280 x 720", resolution.GetComponent<controleResolucao>().texto_v.text);
		Step(1);
		Assert.Equal("1280 X 960", resolution.GetComponent<controleResolucao>().texto_v.text);
		Host.Tap(KeyCode.Z);
		Host.RunSeconds(0.5f);
		Assert.Equal(960, Screen.height);
		Assert.True(confirm.activeSelf);
		// rY keeps the old 720 until the change is confirmed.
		Assert.Equal(720, PlayerPrefs.GetInt("rY"));
		Select();
		Assert.Equal(960, PlayerPrefs.GetInt("rY"));
		Assert.False(resolution.activeSelf || confirm.activeSelf);

		Select();
		Step(1);
		Host.Tap(KeyCode.Z);
		Host.RunSeconds(0.5f);
		Assert.Equal(1360, Screen.width);
		// 0.5 s plus 9.5 s is ten seconds after applying, when the countdown reads "1"; one more
		// second undoes the change back to 1280 x 960, the last confirmed one.
		Host.RunSeconds(9.5f);
		Assert.Equal("1", confirm.transform.Find("Yes").GetComponent<countDown>().texto_v.text);
		Host.RunSeconds(1f);
		Assert.Equal(1280, Screen.width);
		Assert.Equal(960, Screen.height);
		Assert.False(confirm.activeSelf);
		Assert.Equal(960, PlayerPrefs.GetInt("rY"));

		// From resolution, Step(-1) moves to quality, which Select opens.
		Step(-1);
		Select();
		Step(-1);
		Assert.Equal("Simple", quality.GetComponent<controleResolucao>().texto_v.text);
		Host.Tap(KeyCode.Z);
		Host.RunFrames(2);
		Assert.Equal(2, QualitySettings.GetQualityLevel());
		Assert.Equal(2, PlayerPrefs.GetInt("graphiclevel"));
		Assert.False(quality.activeSelf);
		NoErrors();
	}

	[Fact]
	public void WindowOrFullNoAndTheResolutionRows()
	{
		// Full screen at 1280 x 600 before layout, so the full mark (index 1) starts selected.
		Screen.SetResolution(1280, 600, true);
		Layout();
		Image[] marks = graphics.spriteItem_v;
		Assert.True(marks[1].sprite == graphics.spriteSelect_v && marks[0].sprite == graphics.spriteDefault_v);
		Host.Layout(() =>
		{
			Host.NewUIObject("fundo").AddComponent<ajustaRelosucaoBack>();
			Text atual = Host.NewUIObject("atual").AddComponent<Text>();
			atual.gameObject.AddComponent<loadResolution>().text_v = atual;
			GameObject row = Host.MakePrefab(Host.NewUIObject("linha"));
			Host.NewUIObject("txt").AddComponent<Text>().transform.parent = row.transform;
			showResolutions rows = Host.NewUIObject("lista").AddComponent<showResolutions>();
			rows.rs_v = row;
			rows.resolutions_v = new[] { new Vector2(800, 600), new Vector2(1280, 720) };
		});
		Host.RunFrames(3);
		Assert.Equal(1.2f, GameObject.Find("fundo").transform.localScale.x, 4);
		Assert.Equal("1280 X 600", GameObject.Find("atual").GetComponent<Text>().text);
		Transform list = GameObject.Find("lista").transform;
		// One row per entry in resolutions_v, in order.
		Assert.Equal(2, list.childCount);
		Assert.Equal("1280 x 720", list.GetChild(1).Find("txt").GetComponent<Text>().text);

		// Two steps up from resolution reach window; selecting it saves fullScreen as 0.
		Step(1);
		Step(1);
		Select();
		Assert.Equal(0, PlayerPrefs.GetInt("fullScreen"));
		Assert.False(Screen.fullScreen);
		Assert.True(marks[0].sprite == graphics.spriteSelect_v && marks[1].sprite == graphics.spriteDefault_v);

		Step(-1);
		Step(-1);
		Select();
		Step(1);
		Host.Tap(KeyCode.Z);
		Host.RunSeconds(0.5f);
		Assert.Equal(640, Screen.width);
		// In the confirm menu Step(-1) moves from "Yes" to "No"; selecting it restores 1280 x 600
		// at once and leaves rY unchanged.
		Step(-1);
		Select();
		Assert.Equal(1280, Screen.width);
		Assert.Equal(600, Screen.height);
		Assert.False(confirm.activeSelf);
		Assert.Equal(600, PlayerPrefs.GetInt("rY"));
		Step(1);
		Step(1);
		Select();   // Window applies the current resolution, not the refused one
		Assert.Equal(1280, Screen.width);
		NoErrors();
	}
}
