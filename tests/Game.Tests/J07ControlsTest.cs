/*
 * Checks the controls menu: rebinding keyboard keys, joypad buttons and a movement axis, choosing
 * the dash mode, and reading the saved bindings back at the next start. Layout runs the splash
 * scene, then builds the menu scene with one item per binding plus Left and Right, labels from
 * carregarInputsInterface, a hidden dash mode panel and a popup. A mainChangeController on each
 * menu waits for the new input. Calling Layout a second time rebuilds everything from PlayerPrefs,
 * as a new start would. The static dash mode is reset around every test.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class J07ControlsTest : EngineTest
{
	/// <summary>
	/// Assigned inside Layout's callback, like input and popup below.
	/// </summary>
	controleDeMenu menu, dash;

	// The dash mode is a static of mainData: each test starts with double tap.
	public J07ControlsTest() { mainData.setSingleButtonDash_f(0); }
	/// <summary>
	/// Resets before base.Dispose, so a test that chose the button mode leaves double tap behind.
	/// </summary>
	public override void Dispose() { mainData.setSingleButtonDash_f(0); base.Dispose(); }
	inputManager input;
	GameObject popup;

	// The controls menu after a first launch: one item a binding, in inputManager's order, with its label.
	void Layout(string first)
	{
		// Two frames of the splash scene run before the menu scene loads, so its start-up work is
		// done first.
		Host.LoadScene("splashScreen");
		Host.RunFrames(2);
		Host.LoadScene("menu");
		Host.Layout(() =>
		{
			Scenes.Camera();
			GameObject data = Scenes.Data();
			data.AddComponent<loadInputs>().mainData_s = data.GetComponent<mainData>();
			input = data.GetComponent<inputManager>();
			GameObject options = Host.NewUIObject("controls");
			// The first eight items follow inputManager's order, so their index is the number in
			// the saved keys: Attack is keyboard_0, Jump is keyboard_3 and joypad_3, Dash is
			// keyboard_7.
			menu = Menus.Menu("controllMenu", options.transform, first, "Attack", "Cancel", "Heal", "Jump", "Menu", "EnemyMenu", "Ultra", "Dash", "Left", "Right");
			Menus.Tag(menu, "input");
			carregarInputsInterface labels = options.AddComponent<carregarInputsInterface>();
			labels.mainData_s = data.GetComponent<mainData>();
			// Only the eight action items go here; Left and Right are the two axis items set
			// below.
			labels.inputs_v = new GameObject[8];
			for (int i = 0; i < 8; i++) labels.inputs_v[i] = menu.transform.GetChild(i).gameObject;
			labels.axisLeft_v = menu.transform.Find("Left").gameObject;
			labels.axisRight_v = menu.transform.Find("Right").gameObject;
			foreach (Transform item in menu.transform) Host.NewUIObject("txt").AddComponent<Text>().transform.parent = item;
			// The dash mode panel beside it: double tap, or a button whose label is the Dash item's.
			dash = Menus.Menu("dashMode", options.transform, "DoubleTap", "DoubleTap", "Button");
			Menus.Tag(dash, "input");
			dash.gameObject.SetActive(false);
			// Lists only the dash menu to enable; the other arrays are empty, not null.
			startConfigEnableMenu reopen = dash.gameObject.AddComponent<startConfigEnableMenu>();
			reopen.scrActive_v = new MonoBehaviour[] { dash };
			reopen.objActive_v = reopen.objInative_v = new GameObject[0];
			reopen.scrInactive_v = new MonoBehaviour[0];
			reopen.playAnimation_v = new Animation[0];
			GameObject press = Host.NewUIObject("pressAKey");
			press.SetActive(false);
			foreach (controleDeMenu m in new[] { menu, dash })
			{
				mainChangeController change = m.gameObject.AddComponent<mainChangeController>();
				change.inputManager_s = input;
				change.audioSelect_v = change.audioConfirm_v = Scenes.SoundPrefab("somConfirma", 0.2f);
				change.pressToAction_v = press;
				change.dashMode_v = dash.gameObject;
				// Only the dash panel's controller has reconfigOnStart_v set.
				change.reconfigOnStart_v = m == dash;
			}
			foreach (Transform item in dash.transform)
			{
				GameObject txt = Host.NewUIObject("txt");
				txt.transform.parent = item;
				txt.AddComponent<Text>();
				// Every dash panel label points at the Dash item's label in the main menu.
				txt.AddComponent<apontGameObject>().target_v = menu.transform.Find("Dash/txt").gameObject;
			}

			popup = Host.NewUIObject("popup");
			cancelActionForButton close = popup.AddComponent<cancelActionForButton>();
			close.inputManager_s = input;
			close.audio_v = Scenes.SoundPrefab("somCancel", 0.2f);
			close.cancel_s = Menus.Cancel(popup, popup);
			// Its cancelMenu starts disabled, so in the rebinding test the popup's close comes
			// through cancelActionForButton.
			close.cancel_s.enabled = false;
		});
		Host.RunSeconds(0.3f);
	}

	static Text Label(controleDeMenu m, string item) { return m.transform.Find(item + "/txt").GetComponent<Text>(); }

	[Fact]
	public void RebindingAnActionSavesItShowsItAndTheActionAnswersToTheNewKey()
	{
		Layout("Attack");
		Assert.Equal("Z", Label(menu, "Attack").text);
		Host.TapButton("Select");
		Host.RunSeconds(0.3f);
		// The menu is disabled while it waits for the new key, and enabled again once one is
		// taken.
		Assert.False(menu.enabled);
		Host.Tap(KeyCode.X);
		Host.RunSeconds(0.3f);
		Assert.Equal("X", PlayerPrefs.GetString("keyboard_0"));
		Assert.Equal("X", PlayerPrefs.GetString("interFaceKey_0"));
		Assert.Equal("X", Label(menu, "Attack").text);
		Assert.True(menu.enabled);

		// Z, the old Attack key, leaves the popup open; X, the new one, closes it.
		Host.Tap(KeyCode.Z);
		Host.RunFrames(2);
		Assert.True(popup.activeSelf);
		Host.Tap(KeyCode.X);
		Host.RunFrames(2);
		Assert.False(popup.activeSelf);
		NoErrors();
	}

	[Fact]
	public void JoypadButtonsAndAxesRebindAndTheSavedBindingsLoadAtTheNextStart()
	{
		Layout("Jump");
		Text jump = null;
		Host.Layout(() =>
		{
			jump = Host.NewUIObject("jumpKey").AddComponent<Text>();
			jump.gameObject.SetActive(false);
			txtShowInput show = jump.gameObject.AddComponent<txtShowInput>();
			show.input_v = "Jump";
			show.inputManager_s = input;
		});
		jump.gameObject.SetActive(true);
		// The key shown for Jump before any rebinding is "Up".
		Assert.Equal("Up", jump.text);
		Host.TapButton("Select");
		Host.RunSeconds(0.3f);
		Host.Tap(KeyCode.Joystick1Button9);
		Host.RunSeconds(0.3f);
		Assert.Equal("Bt 9", Label(menu, "Jump").text);
		Assert.Equal("Joystick1Button9", PlayerPrefs.GetString("joypad_3"));
		// A joypad rebinding leaves the keyboard binding in place.
		Assert.Equal("UpArrow", PlayerPrefs.GetString("keyboard_3"));
		Assert.Equal(KeyCode.Joystick1Button9, input.getCodeKeyJoyPad_f("Jump"));

		// Five steps down from Jump pass Menu, EnemyMenu, Ultra and Dash and land on Left.
		for (int i = 0; i < 5; i++) { Menus.Axis("VerticalMenu", -1); Host.RunSeconds(0.25f); }
		Host.TapButton("Select");
		Host.RunSeconds(0.3f);
		Host.Tap(KeyCode.A);
		Host.RunSeconds(0.6f);
		Assert.Equal("A", Label(menu, "Left").text);
		Menus.Axis("VerticalMenu", -1);
		Host.RunSeconds(0.25f);
		Host.TapButton("Select");
		Host.RunSeconds(0.3f);
		// A joypad axis move binds Right and saves joypadAxisRight as 1.
		Menus.Axis("MovePlayer", 1);
		Host.RunSeconds(0.3f);
		Assert.Equal("Joypad Right", Label(menu, "Right").text);
		Assert.Equal(1, PlayerPrefs.GetInt("joypadAxisRight"));

		// A second Layout is a new start: the labels and inputManager must come back from the
		// saved prefs.
		Layout("Attack");
		Assert.Equal("Bt 9", Label(menu, "Jump").text);
		Assert.Equal("Joypad Right", Label(menu, "Right").text);
		Assert.Equal("A", Label(menu, "Left").text);
		Assert.Equal(KeyCode.Joystick1Button9, input.getCodeKeyJoyPad_f("Jump"));
		Assert.Equal(KeyCode.UpArrow, input.getCodeKeyBoard_f("Jump"));
		NoErrors();
	}

	[Fact]
	public void DashTakesAButtonOrADoubleTap()
	{
		Layout("Dash");
		Text label = Label(menu, "Dash");
		Assert.Equal("Double Tap", label.text);
		// Pass 0 picks "Button" (one step down from DoubleTap) and binds F; pass 1 steps back up
		// to "DoubleTap" and stops.
		for (int mode = 0; mode < 2; mode++)
		{
			Host.TapButton("Select");
			Host.RunSeconds(0.3f);
			Assert.True(dash.gameObject.activeSelf);
			Menus.Axis("VerticalMenu", mode == 0 ? -1 : 1);
			Host.RunSeconds(0.3f);
			Host.TapButton("Select");
			Host.RunSeconds(0.3f);
			Assert.False(dash.gameObject.activeSelf);
			if (mode == 1) break;
			Host.Tap(KeyCode.F);
			Host.RunSeconds(0.6f);
			Assert.Equal("F", label.text);
			// Dash is index 7, so its key goes to keyboard_7.
			Assert.Equal("F", PlayerPrefs.GetString("keyboard_7"));
			Assert.Equal(1, PlayerPrefs.GetInt("singleButtonDash"));
			Assert.Equal(KeyCode.F, input.getCodeKeyBoard_f("Dash"));
			Assert.True(menu.enabled);
		}
		Assert.Equal("Double Tap", label.text);
		Assert.Equal(0, PlayerPrefs.GetInt("singleButtonDash"));
		Assert.True(menu.enabled);
		NoErrors();
	}
}
