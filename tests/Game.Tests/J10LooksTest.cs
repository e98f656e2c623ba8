/*
 * Tests how looks (player skins) are unlocked, announced and chosen. It builds three kinds of
 * objects: a player whose looks component holds three skins, a notiLook keeper whose popup and
 * short theme announce a newly unlocked look, and a looks menu whose Select opens a confirm menu.
 * The first test passes waves 1 and 2 through looksData.checkLooksData_f and notiLook.action_f,
 * then drives the menus with taps and axis pulses. It checks that a locked look is greyed and
 * refused, and that an unlocked one is saved to PlayerPrefs "skin" and shown on the player, even
 * after the player is rebuilt. The second test checks that action_f(-1) gives the last look, after
 * which wave passes show no popup.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class J10LooksTest : EngineTest
{
	/// <summary>
	/// Every skin, in the player and in the preview, shares this two-texture array. The test reads
	/// the chosen material's texture name, "type2", to see which entry was applied.
	/// </summary>
	static readonly Texture[] Textures = { new Texture { name = "type1" }, new Texture { name = "type2" } };

	static GameObject UI(string name, Transform parent)
	{
		// The object comes from Host.NewUIObject. With a null parent it stays at the root, as the
		// menus and the popup do.
		GameObject g = Host.NewUIObject(name);
		if (parent != null) g.transform.parent = parent;
		return g;
	}

	// Skins 0..2 under a parent, each with its two textures.
	static GameObject[] Skins(Transform parent)
	{
		GameObject[] skins = new GameObject[3];
		for (int i = 0; i < 3; i++)
		{
			skins[i] = new GameObject("skin" + i);
			skins[i].transform.parent = parent;
			// myNum holds the index, so the object named skinN carries number N. The tests find
			// skins by that name after choosing look N.
			skins[i].AddComponent<myNum>().myNum_v = i;
			skins[i].AddComponent<MeshRenderer>();
			skins[i].AddComponent<texture>().textures_v = Textures;
		}
		return skins;
	}

	public static GameObject Player(mainData d)
	{
		GameObject p = new GameObject("Player");
		p.tag = "Player";
		player pl = p.AddComponent<player>();
		pl.enabled = false; // the player's life and moves are J13's
		pl.mainData_s = d;
		// The skins become children of the player, so transform.Find("skinN") on the player
		// reaches them.
		p.AddComponent<looks>().skins_v = Skins(p.transform);
		return p;
	}

	// A menu item: its highlight, its tags and the children its components read.
	static GameObject Item(Transform menu, string name, string tag, int num, params string[] children)
	{
		GameObject g = UI(name, menu);
		g.tag = "menuItem";
		// Each named child becomes a UI object under the item. Only "txtButton" gets a Text; every
		// other child gets an Image, and the tests read the button and icon colours from those
		// Images.
		foreach (string c in children) { GameObject x = UI(c, g.transform); if (c == "txtButton") x.AddComponent<Text>(); else x.AddComponent<Image>(); }
		g.AddComponent<itemControle>();
		g.AddComponent<tags>().tags_v = new[] { tag };
		g.AddComponent<myNum>().myNum_v = num;
		return g;
	}

	static controleDeMenu Menu(string name, string first, GameObject sound)
	{
		GameObject g = UI(name, null);
		// Menus start inactive. The test switches the looks menu on, and the confirm menu is
		// reached through activeOnClick_v.
		g.SetActive(false);
		controleDeMenu m = g.AddComponent<controleDeMenu>();
		m.itens_v = new GameObject[0];
		// The item with this name is selected first, so the first Select in the looks menu acts on
		// "CowBoy".
		m.selecaoPadrao_v = first;
		// The select and confirm sounds share one sound prefab.
		m.audioSelect_v = m.audioConfirm_v = sound;
		return m;
	}

	/// <summary>
	/// Fixes the saved language to English so that texts such as "Get to wave 4" compare as
	/// written.
	/// </summary>
	public J10LooksTest() { mainData.setSaveIdioma_f("English"); }

	// The gameplay keeper with the "new look" popup and the short theme it plays through mainGamePlay.
	// mainGamePlay serves only temaCurto_f here: its Awake needs the whole gameplay scene (J17), not
	// laid out, so it throws once; disabled, it runs nothing else.
	static notiLook Noti(out AudioSource jingle)
	{
		GameObject main = new GameObject("mainGamePlay");
		main.tag = "mainGamePlay";
		main.AddComponent<mainGamePlay>().enabled = false;
		notiLook noti = main.AddComponent<notiLook>();
		noti.iconLooks_v = new Sprite[8];
		// Eight icons named look0..look7. The popup icon's sprite name shows which look was
		// announced: look1 after wave 1, look7 after action_f(-1).
		for (int i = 0; i < 8; i++) noti.iconLooks_v[i] = new Sprite { name = "look" + i };
		GameObject popup = UI("notiLook", null);
		popup.tag = "notiLook";
		// The icon Image sits at "an/icon" under the popup, the path both tests read.
		UI("icon", UI("an", popup.transform).transform).AddComponent<Image>();
		GameObject tema = new GameObject("temaCurto");
		tema.tag = "temaCurto";
		// The jingle is the temaCurto object's AudioSource. The first test asserts it is playing
		// after the unlock.
		jingle = tema.AddComponent<AudioSource>();
		temaCurto t = tema.AddComponent<temaCurto>();
		t.audio_v = new[] { Scenes.Clip("newLook", 1) };
		// The main music gets a separate source on its own object.
		t.musicaPrincipal_s = new GameObject("musica").AddComponent<AudioSource>();
		return noti;
	}

	[Fact]
	public void WaveUnlocksLookOnceAndThePanelChoosesOnlyUnlockedOnes()
	{
		mainData d = null;
		notiLook noti = null;
		AudioSource jingle = null;
		GameObject player = null;
		controleDeMenu menu = null, confirm = null;
		Host.Layout(() =>
		{
			Scenes.Camera();
			// The same save data feeds the player and, through mainData_s, the confirm menu.
			d = J08SaveTest.Data();
			player = Player(d);
			noti = Noti(out jingle);

			GameObject sound = Scenes.SoundPrefab("select", 0.1f);
			menu = Menu("looksMenu", "CowBoy", sound);
			string[] names = { "Normal", "BlackPower", "CowBoy" };
			for (int i = 0; i < 3; i++)
			{
				// Items are numbered 0..2 in names order. cima_v names the item above, so Normal
				// has none, and an upward pulse from CowBoy (2) selects BlackPower (1).
				GameObject item = Item(menu.transform, names[i], "looks", i, "button", "icon", "select");
				item.AddComponent<lookCheckData>();
				item.GetComponent<itemControle>().cima_v = i > 0 ? names[i - 1] : "";
			}
			confirm = Menu("confirmLook", "button0", sound);
			// direita_v links button0 to button1, so a rightward HorizontalMenu pulse moves the
			// selection from the first button to the second.
			Item(confirm.transform, "button0", "choiceLook", 0, "button", "txtButton", "select").GetComponent<itemControle>().direita_v = "button1";
			Item(confirm.transform, "button1", "choiceLook", 1, "button", "txtButton", "select");
			// showLookName writes into txtWave, whose text the test reads as "Get to wave N".
			confirm.gameObject.AddComponent<showLookName>().txt_v = UI("txtWave", confirm.transform).AddComponent<Text>();
			lookShowSkin preview = confirm.gameObject.AddComponent<lookShowSkin>();
			// The preview gets its own three skins under the confirm menu. The test checks its
			// skin1 to see the previewed look.
			preview.skins_v = Skins(confirm.transform);
			preview.type2_v = UI("type2", confirm.transform).AddComponent<Image>();
			cancelMenu cancel = confirm.gameObject.AddComponent<cancelMenu>();
			cancel.audio_v = sound;
			// On Cancel it deactivates the confirm menu and re-enables the looks menu script. The
			// other lists stay empty.
			cancel.objInative_v = new[] { confirm.gameObject };
			cancel.scrActive_v = new MonoBehaviour[] { menu };
			cancel.objActive_v = new GameObject[0]; cancel.scrInactive_v = new MonoBehaviour[0]; cancel.playAnimation_v = new Animation[0];
			menu.activeOnClick_v = new[] { confirm.gameObject };
			confirm.mainData_s = d;
		});
		// Laying out mainGamePlay logs exactly one error, from its Awake. The test asserts a
		// single error and clears it, so NoErrors at the end sees only later errors.
		Assert.Contains("mainGamePlay.Awake", Assert.Single(Host.Errors).StackTrace); Host.Errors.Clear();
		Host.RunFrames(2);
		// With no saved skin, the player shows skin0 after two frames.
		Assert.True(player.transform.Find("skin0").gameObject.activeSelf);

		// Passing wave 1, as waveControll does: the look is unlocked, then announced once.
		GameObject popup = null;
		// Wave 1 unlocks look 1 and the popup shows icon look1, which the test then hides. Wave 2
		// runs the same calls again; FindWithTag finds only active objects, so a null popup means
		// the look was not announced a second time.
		for (int wave = 1; wave <= 2; wave++)
		{
			looksData.checkLooksData_f(wave);
			noti.action_f(wave);
			popup = GameObject.FindWithTag("notiLook");
			if (wave == 1) { Assert.Equal("look1", popup.transform.Find("an/icon").GetComponent<Image>().sprite.name); popup.SetActive(false); }
		}
		Assert.Null(popup);
		Assert.True(jingle.isPlaying);

		menu.gameObject.SetActive(true);
		Host.RunSeconds(0.3f);
		// BlackPower, unlocked at wave 1, shows a white icon. Locked CowBoy is greyed to 0.4.
		Assert.Equal(Color.white, menu.transform.Find("BlackPower/icon").GetComponent<Image>().color);
		Assert.Equal(new Color(0.4f, 0.4f, 0.4f, 1), menu.transform.Find("CowBoy/icon").GetComponent<Image>().color);
		// Select on the default CowBoy opens the confirm menu with its unlock requirement and a
		// greyed first button.
		Host.TapButton("Select");
		Host.RunSeconds(0.3f);
		Assert.Equal("Get to wave 4", confirm.GetComponent<showLookName>().txt_v.text);
		Assert.Equal(new Color(0.4f, 0.4f, 0.4f, 1), confirm.transform.Find("button0/button").GetComponent<Image>().color);
		// Select on the greyed button leaves the saved skin at 0. Cancel then closes the confirm
		// menu.
		Host.TapButton("Select");
		Host.RunFrames(2);
		Assert.Equal(0, PlayerPrefs.GetInt("skin"));
		Host.TapButton("Cancel");
		Host.RunSeconds(0.3f);
		Assert.False(confirm.gameObject.activeSelf);

		// The axis is held at 1 for a single frame and then reset, so the selection moves only one
		// item up.
		Host.SetAxis("VerticalMenu", 1); Host.RunFrames(1); Host.SetAxis("VerticalMenu", 0);
		Host.TapButton("Select");
		Host.RunSeconds(0.3f);
		Assert.Equal("Get to wave 2", confirm.GetComponent<showLookName>().txt_v.text);
		Assert.Equal(Color.white, confirm.transform.Find("button0/button").GetComponent<Image>().color);
		Assert.True(confirm.transform.Find("skin1").gameObject.activeSelf);
		Host.SetAxis("HorizontalMenu", 1); Host.RunFrames(1); Host.SetAxis("HorizontalMenu", 0);
		Host.TapButton("Select");
		Host.RunFrames(2);
		// Confirming on the second button saves look 1, closes the menu and swaps the player from
		// skin0 to skin1, textured "type2".
		Assert.Equal(1, PlayerPrefs.GetInt("skin"));
		Assert.False(confirm.gameObject.activeSelf);
		GameObject skin = player.transform.Find("skin1").gameObject;
		Assert.True(skin.activeSelf && !player.transform.Find("skin0").gameObject.activeSelf);
		Assert.Equal("type2", skin.GetComponent<Renderer>().material.mainTexture.name);

		// The next start shows the saved look.
		Host.Layout(() => player = Player(J08SaveTest.Data()));
		Host.RunFrames(1);
		Assert.Equal("type2", player.transform.Find("skin1").GetComponent<Renderer>().material.mainTexture.name);
		NoErrors();
	}

	[Fact]
	public void CoreStageGivesTheLastLookAndEndsTheNotices()
	{
		notiLook noti = null;
		AudioSource jingle;
		Host.Layout(() => { Scenes.Camera(); noti = Noti(out jingle); });
		Assert.Contains("mainGamePlay.Awake", Assert.Single(Host.Errors).StackTrace); Host.Errors.Clear();
		Host.RunFrames(1);
		// action_f(-1) announces the last icon, look7, after which mainData.getLoadAllLook_f
		// returns 1.
		noti.action_f(-1);
		GameObject popup = GameObject.FindWithTag("notiLook");
		Assert.Equal("look7", popup.transform.Find("an/icon").GetComponent<Image>().sprite.name);
		Assert.Equal(1, mainData.getLoadAllLook_f());
		popup.SetActive(false);
		// Once that is set, passing wave 3 shows no popup.
		looksData.checkLooksData_f(3);
		noti.action_f(3);
		Assert.Null(GameObject.FindWithTag("notiLook"));

		GameObject item = null;
		// An item laid out afterwards, and its lookCheckData, leave its icon white.
		Host.Layout(() => { item = UI("Real", null); UI("button", item.transform).AddComponent<Image>(); UI("icon", item.transform).AddComponent<Image>(); item.AddComponent<lookCheckData>(); });
		Assert.Equal(Color.white, item.transform.Find("icon").GetComponent<Image>().color);
		NoErrors();
	}
}
