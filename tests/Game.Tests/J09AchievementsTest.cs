/*
 * Checks achievements: unlocking them from gameplay counters, the popup, Steam sync, the offline
 * path and the achievements screen. Scene builds the object tagged mainGamePlay with the keeper
 * and its icon table, the Steam components when asked, a notification template tagged
 * notiAchievment, and the player with otherRegisterAh. The constructor clears Steam stats and the
 * static counters, so each test starts with none unlocked. OnSteam reads an achievement back
 * through Steamworks, and Kills feeds counters the way gameplay does before asking the keeper to
 * notify.
 */
using Steamworks;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class J09AchievementsTest : EngineTest
{
	// A new Steam user with no achievements; the counters kept in memory start from zero.
	public J09AchievementsTest() { SteamAPI.Init(); SteamUserStats.ResetAllStats(true); SteamAPI.Shutdown(); achievments.deleteAchievments_f(); mainData.setSaveIdioma_f("English"); }
	/// <summary>
	/// Shuts Steam down before the base cleanup.
	/// </summary>
	public override void Dispose() { SteamAPI.Shutdown(); achievments.deleteAchievments_f(); base.Dispose(); mainData.setSaveIdioma_f("English"); }

	/// <summary>
	/// Steam names each achievement "ach_" plus its number, e.g. "ach_5".
	/// </summary>
	static bool OnSteam(int n) { bool got; SteamUserStats.GetAchievement("ach_" + n, out got); return got; }

	// The gameplay scene's achievement keeper, its popup, the Steam components and the player.
	static GameObject Scene(bool steam = true)
	{
		if (steam) new GameObject("SteamManager").AddComponent<SteamManager>();
		GameObject main = new GameObject("mainGamePlay");
		main.tag = "mainGamePlay";
		achievmentIdentity id = main.AddComponent<achievmentIdentity>();
		id.icons_v = new Sprite[20];
		// Twenty icons named "ach" plus their index, so the popup's sprite is checked by name,
		// e.g. "ach5".
		for (int i = 0; i < 20; i++) id.icons_v[i] = new Sprite { name = "ach" + i };
		main.AddComponent<achievments>().achievmentIdentity_s = id;
		main.AddComponent<loadch>();
		main.AddComponent<recoverAchievementLocalForSteam>();
		main.AddComponent<quitSteamAPI>();
		// The first test expects no object with this tag right after layout, and one once an
		// achievement unlocks.
		GameObject noti = Host.NewUIObject("notiAchievment");
		noti.tag = "notiAchievment";
		GameObject an = Host.NewUIObject("an");
		an.transform.parent = noti.transform;
		Host.NewUIObject("icon").AddComponent<Image>().transform.parent = an.transform;
		J08SaveTest.UIText("txtTittle", an.transform);
		Host.NewUIObject("select").transform.parent = an.transform;
		GameObject player = new GameObject("Player");
		player.tag = "Player";
		player.AddComponent<otherRegisterAh>();
		return player;
	}

	[Fact]
	public void BounceStreakUnlocksWithPopupAndSteamAndLocalOnesAreResentAtStart()
	{
		// ach_3 is unlocked only in the prefs; 2.1 s after start it must also be unlocked on
		// Steam.
		PlayerPrefs.SetInt("ach_3", 1);
		GameObject player = null, head = null, screen = null;
		Host.Layout(() =>
		{
			player = Scene();
			head = new GameObject("head");
			head.transform.parent = new GameObject("Goldy").transform;
			screen = Host.NewUIObject("achievments");
			screen.SetActive(false);
			for (int n = 5; n <= 6; n++)
			{
				// Items are named one above their number: 5 is "ac06" and 6 is "ac07".
				achievmentItem item = Host.NewUIObject("ac0" + (n + 1)).AddComponent<achievmentItem>();
				item.achNum_v = n;
				item.icon_v = item.gameObject.AddComponent<Image>();
				item.transform.parent = screen.transform;
			}
		});
		GameObject popup = GameObject.FindWithTag("notiAchievment");
		Assert.Null(popup);
		Host.RunSeconds(2.1f);
		Assert.True(OnSteam(3));

		// kickJump2 registers each bounce on a Goldy's head; landing elsewhere breaks the streak.
		otherRegisterAh bounces = player.GetComponent<otherRegisterAh>();
		// Three bounces, a break, then six more stay locked; the seventh bounce in a row unlocks
		// ach 5.
		for (int i = 0; i < 3; i++) bounces.bounce_f(head.transform);
		bounces.bounce_f(null);
		for (int i = 0; i < 6; i++) bounces.bounce_f(head.transform);
		Assert.Equal(0, PlayerPrefs.GetInt("ach_5"));
		Assert.False(OnSteam(5));
		bounces.bounce_f(head.transform);
		Assert.Equal(1, PlayerPrefs.GetInt("ach_5"));
		Assert.True(OnSteam(5));
		popup = GameObject.FindWithTag("notiAchievment");
		Assert.Equal("Bouncer", popup.transform.Find("an/txtTittle").GetComponent<Text>().text);
		Assert.Equal("ach5", popup.transform.Find("an/icon").GetComponent<Image>().sprite.name);

		screen.SetActive(true);
		Assert.Equal(Color.white, screen.transform.Find("ac06").GetComponent<Image>().color);
		// A locked item is shown grey (0.4) and an unlocked one white.
		Assert.Equal(new Color(0.4f, 0.4f, 0.4f, 1), screen.transform.Find("ac07").GetComponent<Image>().color);

		// Quitting shuts Steam down, so SteamManager is no longer initialised.
		Host.Quit();
		Assert.False(SteamManager.Initialized);
		NoErrors();
	}

	[Fact]
	public void WithoutSteamTheUnlockIsKeptLocallyAndTheScreenShowsItsDetailInTheLanguage()
	{
		mainData.setSaveIdioma_f("Portugues");
		controleDeMenu menu = null;
		GameObject detail = null;
		Host.Layout(() =>
		{
			Scenes.Camera();
			// Without a SteamManager the unlock stays in the prefs only.
			Scene(false);
			GameObject screen = Host.NewUIObject("achievmentsMenu");
			screen.SetActive(false);
			screen.AddComponent<achievmentIdentity>();
			menu = screen.AddComponent<controleDeMenu>();
			menu.itens_v = new GameObject[0];
			menu.selecaoPadrao_v = "ac16";
			menu.audioSelect_v = Scenes.SoundPrefab("select", 0.1f);
			GameObject item = Host.NewUIObject("ac16");
			item.tag = "menuItem";
			item.transform.parent = screen.transform;
			Host.NewUIObject("select").AddComponent<Image>().transform.parent = item.transform;
			Image icon = Host.NewUIObject("icon").AddComponent<Image>();
			icon.transform.parent = item.transform;
			item.AddComponent<itemControle>();
			item.AddComponent<tags>().tags_v = new[] { "achievment" };
			achievmentItem a = item.AddComponent<achievmentItem>();
			a.achNum_v = 15; a.icon_v = icon;
			detail = Host.NewUIObject("detail");
			detail.SetActive(false);
			Host.NewUIObject("icon").AddComponent<Image>().transform.parent = detail.transform;
			J08SaveTest.UIText("txt", detail.transform);
			J08SaveTest.UIText("txtTitle", detail.transform);
			menu.activeOnClick_v = new[] { detail };
		});
		Host.RunFrames(1);
		// Five Spazzy kills in one play unlock ach 15.
		Kills(5, 0);
		Assert.Equal(1, PlayerPrefs.GetInt("ach_15"));
		Assert.False(OnSteam(15));
		Assert.Equal("Destruidor de Spazzys", GameObject.FindWithTag("notiAchievment").transform.Find("an/txtTittle").GetComponent<Text>().text);

		menu.gameObject.SetActive(true);
		Host.RunSeconds(0.3f);
		Host.TapButton("Select");
		Host.RunFrames(1);
		Assert.True(detail.activeSelf);
		Assert.Equal("Destruidor de Spazzys", detail.transform.Find("txtTitle").GetComponent<Text>().text);
		Assert.Equal("Elimine 5 Spazzys numa única partida.", detail.transform.Find("txt").GetComponent<Text>().text);
		Assert.Equal(Color.white, detail.transform.Find("icon").GetComponent<Image>().color);
		NoErrors();
	}

	// Kills counted as damageValue counts them: Spazzys (15), and enemies caught in Bomby's explosions (19).
	static void Kills(int spazzys, int exploded)
	{
		achievments keeper = GameObject.Find("mainGamePlay").GetComponent<achievments>();
		// Each kill increments its counter, then asks the keeper to check that achievement.
		for (int i = 0; i < spazzys; i++) { achievments.IncrementCountSpazzy_f(1); keeper.notificacaoAch_f(15, null); }
		for (int i = 0; i < exploded; i++) { achievments.incrementExplosionNoHit_f(); keeper.notificacaoAch_f(19, null); }
	}

	[Fact]
	public void SinglePlayCountersCarryOverToTheNextSceneStart()
	{
		// SceneLayout builds the keeper and a stats loader in each scene that loads.
		Host.SceneLayout = scene => { Scene(false); new GameObject("stats").AddComponent<loadStats>(); };
		Host.LoadScene("gamePlay");
		Host.RunFrames(1);
		// Across two scenes: 3 + 2 = 5 Spazzys and 20 + 5 = 25 explosions, so both counters carry
		// over past the scene change.
		Kills(3, 20);
		Host.LoadScene("gamePlayNucleo");
		Host.RunFrames(1);
		Kills(2, 5);
		Assert.Equal(1, PlayerPrefs.GetInt("ach_15"));
		Assert.Equal(1, PlayerPrefs.GetInt("ach_19"));
		NoErrors();
	}
}
