/*
 * Checks saving and continuing a run, the play stats, ending the game and erasing the save. Data
 * builds the mainData with the upgrade table, Stats a stats object with its load and save
 * components and arrays sized to its enemy list, and StatsPanel the panel that shows them. The
 * first test plays a session, quits, moves the prefs through a temp file across a Host.Reset as a
 * restart, then loads the run back. The second checks endGame_f, deleteData_f and deleteAll.
 * Static counters in achievments, looksData and mainData are reset in Dispose.
 */
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class J08SaveTest : EngineTest
{
	/// <summary>
	/// Fourteen names, from index 0 "+Attack" to index 13 "+PowerUp"; the first test checks both
	/// ends are bought after maxSkill_f.
	/// </summary>
	static readonly string[] Upgrades = { "+Attack", "++Attack", "HyperCombo", "Stompy", "+Stompy", "StompyDiag", "Throw", "+Throw",
		"AirDash", "+Invencibility", "+Resistance1", "+Resistance2", "+Resistance3", "+PowerUp" };

	// The object that holds the save, with the upgrade table its inspector fills.
	public static mainData Data()
	{
		mainData d = Scenes.Data().GetComponent<mainData>();
		// Clone gives each mainData its own array, so a test writing to it leaves the static table
		// unchanged.
		d.upgradesNames_v = (string[])Upgrades.Clone();
		// Every upgrade starts unbought.
		d.upgradesComprados_v = new bool[Upgrades.Length];
		return d;
	}

	public static Text UIText(string name, Transform parent)
	{
		GameObject g = Host.NewUIObject(name);
		if (parent != null) g.transform.parent = parent;
		return g.AddComponent<Text>();
	}

	// A scene's stats keeper: loads them at start and saves them on quit.
	static stats Stats(params string[] enemies)
	{
		GameObject g = new GameObject("stats");
		g.AddComponent<loadStats>();
		g.AddComponent<saveStats>();
		stats s = g.AddComponent<stats>();
		s.namesEnemiesBeaten_v = enemies;
		// Every per-enemy array has one slot per name.
		int n = enemies.Length;
		s.iconEnemiesBeaten_v = new Sprite[n];
		s.scaleIconsEnemiesBeaten_v = new Vector3[n];
		s.positionsIconsEnemiesBeaten_v = new Vector3[n];
		s.positionsEnemiesBeatenGeralXPluss_v = new float[n];
		return s;
	}

	// The stats panel: play time, hits taken and given (shown when opened), and the beaten enemies gallery.
	static GameObject StatsPanel(stats s)
	{
		GameObject panel = Host.NewUIObject("statsPanel");
		panel.SetActive(false);
		UIText("time", panel.transform).gameObject.AddComponent<showStats>().time_v = true;
		UIText("taken", panel.transform).gameObject.AddComponent<showStats>().taken_v = true;
		UIText("delivered", panel.transform).gameObject.AddComponent<showStats>().delivered_v = true;
		// The template instanced once per enemy under "scroll", in the order of
		// namesEnemiesBeaten_v.
		GameObject model = Host.NewUIObject("enemie");
		model.AddComponent<myNum>();
		Host.NewUIObject("icon").AddComponent<Image>().transform.parent = model.transform;
		UIText("name", model.transform);
		UIText("count", model.transform);
		GameObject gallery = Host.NewUIObject("enemiesBeaten");
		gallery.transform.parent = panel.transform;
		Host.NewUIObject("mask").transform.parent = gallery.transform;
		Host.NewUIObject("scroll").transform.parent = gallery.transform.Find("mask");
		enemiesBetaten e = gallery.AddComponent<enemiesBetaten>();
		e.stats_s = s;
		e.modelEnemie_v = Host.MakePrefab(model);
		e.enemies_v = new GameObject[0];
		return panel;
	}

	[Fact]
	public void SavedWaveContinuesAfterRestartAndStatsAreCountedSavedAndShown()
	{
		mainData d = null;
		GameObject enemy = null;
		// 59 min 58 s before, plus the roughly 3 s run below, gives 3601 s, which the panel shows
		// as 01:00:01.
		PlayerPrefs.SetFloat("seconds", 58); PlayerPrefs.SetInt("minutes", 59); // played before: 59 min 58 s
		Host.Layout(() =>
		{
			d = Data();
			Stats("Roundy", "Spiky");
			UIText("txtTime", null).gameObject.AddComponent<timeGame>();
			enemy = new GameObject("enemie_a(Clone)");
			enemy.AddComponent<enemieRealName>().name_v = "Spiky";
		});
		Host.RunFrames(1);
		// enemieRealName renames its object to name_v by the first frame.
		Assert.Equal("Spiky", enemy.name);
		// Combat counts as damageValue, playerControll and the enemies' death do.
		stats.incremmentHitDelivered(); stats.incremmentHitDelivered();
		stats.incremmentHitTaken_f();
		// One Spiky kill and none for Roundy: the gallery shows Roundy with count 0 and a black
		// icon, Spiky with 1 and a white icon.
		stats.saveEnemieDead_f(enemy.GetComponent<enemieRealName>().getName_f());
		// The wave's save, as waveControll.save_f writes it.
		d.maxSkill_f(); d.setLifeEsfera_f(5);
		d.saveMp_f(120); d.savePp_f(0.5f); d.saveSkills_f(); d.saveCoracao_f(3); mainData.saveWave_f(4); d.saveLifeEsfera_f();
		Host.RunSeconds(3);
		// Quitting lets saveStats write the counters.
		Host.Quit();

		// A second start of the program continues from the saved file.
		string file = Path.GetTempFileName();
		// Save to file, reset, load back, delete: only the prefs survive the restart.
		Host.SavePrefs(file); Host.Reset(); Host.LoadPrefs(file); File.Delete(file);
		stats.resetTime_f(); mainData.setResistenciaNum_f(2); // a new process starts from the defaults
		GameObject panel = null;
		Host.Layout(() => { d = Data(); panel = StatsPanel(Stats("Roundy", "Spiky")); });
		Host.RunFrames(1);
		// Continue, as mainGamePlay.Awake and the player load it.
		d.loadSkills_f(); d.loadMp_f(); d.loadPp_f(); d.loadLifeEsfera_f(); d.checkAllEnableNumUpgrades_f();
		Assert.Equal(4, mainData.loadWave_f());
		Assert.Equal(120, d.getMP_f());
		Assert.Equal(0.5f, d.getPP_f());
		Assert.Equal(3, d.loadCoracao_f());
		Assert.Equal(5, d.getLifeEsfera_f());
		Assert.True(d.returnMaxSill_f());
		Assert.True(d.getUpgradesComprados_f(0) && d.getUpgradesComprados_f(13));
		panel.SetActive(true);
		// From 58 s, 59 min and about 3 s played: 01:00:01.
		Assert.Equal("01:00:01", panel.transform.Find("time").GetComponent<Text>().text);
		Assert.Equal("1", panel.transform.Find("taken").GetComponent<Text>().text);
		Assert.Equal("2", panel.transform.Find("delivered").GetComponent<Text>().text);
		Transform scroll = panel.transform.Find("enemiesBeaten/mask/scroll");
		Assert.Equal("0", scroll.GetChild(0).Find("count").GetComponent<Text>().text);
		Assert.Equal(Color.black, scroll.GetChild(0).Find("icon").GetComponent<Image>().color);
		Assert.Equal("1", scroll.GetChild(1).Find("count").GetComponent<Text>().text);
		Assert.Equal(Color.white, scroll.GetChild(1).Find("icon").GetComponent<Image>().color);
		NoErrors();
	}

	// The flags erase keeps live in static memory; a new test starts from none.
	public override void Dispose() { base.Dispose(); achievments.deleteAchievments_f(); looksData.bakupSave_f(); mainData.setSaveIdioma_f("English"); }

	[Fact]
	public void FinishingResetsTheRunAndEraseWipesTheSaveButKeepsSettingsAchievementsAndLooks()
	{
		mainData d = null;
		Host.Layout(() => d = Data());
		PlayerPrefs.SetFloat("volumeMusic", 0.3f); PlayerPrefs.SetString("idioma", "English"); PlayerPrefs.SetInt("timeTriallMode", 1);
		PlayerPrefs.SetInt("ach_2", 1); PlayerPrefs.SetInt("look_3", 1); PlayerPrefs.SetInt("lifeEsfera", 2);
		// The state before finishing: a save, MP 50, wave 12, part 1, and lifeEsfera 2.
		mainData.criarGravacao_f(); d.saveMp_f(50); mainData.saveWave_f(12); mainData.savePartGame_f(1);
		achievments.start_f();
		// Finishing zeroes wave and part, sets lifeEsfera to 8 and reads the looks flag back as 1.
		d.endGame_f();
		Assert.Equal(0, mainData.loadWave_f());
		Assert.Equal(0, mainData.getSavePartGame_f());
		Assert.Equal(8, PlayerPrefs.GetInt("lifeEsfera"));
		Assert.Equal(1, mainData.getLoadAllLook_f());

		// The erase clears the save and MP but keeps music volume, language, time-trial mode, the
		// key bindings and the achievement and look flags.
		d.deleteData_f();
		Assert.Equal(0, mainData.getGravacao_f());
		Assert.Equal(0, d.loadMp_f());
		Assert.Equal(0.3f, mainData.getLoadVolumeMusic_f());
		Assert.Equal("English", mainData.getIdioma_f());
		Assert.True(mainData.getTimeTrialMode_f());
		Assert.Equal("Z", PlayerPrefs.GetString("keyboard_0"));
		Assert.Equal(1, PlayerPrefs.GetInt("ach_2"));
		Assert.Equal(1, PlayerPrefs.GetInt("look_3"));

		// The wipe-everything component leaves only the language.
		Host.Layout(() => new GameObject("deleteAll").AddComponent<deleteAll>());
		Host.RunFrames(1);
		// After deleteAll exactly one pref is left, holding "Portugues".
		Assert.Equal("Portugues", Assert.Single(Host.Prefs()).Value);
		NoErrors();
	}
}
