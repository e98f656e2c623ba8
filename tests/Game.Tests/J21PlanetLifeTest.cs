/*
 * PlayScene builds the gameplay scene by hand: Load stores difficulty, mode and language on
 * mainData, clears achievements, enables game over and loads the named scene, then inside
 * Host.Layout creates each object the game scripts find by tag or name and wires their fields. It
 * keeps the pieces the tests check in its static fields, and Ending builds the ending scene the
 * same way and returns its endMotion. J21PlanetLifeTest drives planetaLife through heart loss,
 * game over, reload and the ending. It checks PlayerPrefs, time scale and the loaded level after
 * set numbers of frames or seconds, and Dispose resets the language and the three finish
 * achievements.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The gameplay scene's objects that J21 to J24 rest on, laid out as its inspector holds them.</summary>
public static class PlayScene
{
	/// <summary>
	/// Every Load overwrites these statics, so a test that loads twice must read them again
	/// afterwards, as the game-over test does with planet.
	/// </summary>
	public static mainGamePlay main;
	public static mainData data;
	public static planetaLife planet;
	public static GameObject gameOver;
	public static TimeTriallGame timeTrial;
	public static RectTransform waveBar;

	// Loads the scene by name (the scripts read it) and lays out its objects.
	public static void Load(string scene, int difficulty, int hearts, int mode = 1, System.Action more = null)
	{
		// These settings are static and are set before the scene loads; mode defaults to 1, and
		// J22 passes 2, after which it expects the time-trial counter active.
		mainData.setDifficulty_f(difficulty); mainData.setMode_f(mode); mainData.idioma_v = "English";
		// Clearing achievements and turning game over back on keeps values left by an earlier test
		// out of this scene.
		achievments.deleteAchievments_f(); adm.setEnableGameOver_f(true);
		Host.LoadScene(scene);
		Host.Layout(() =>
		{
			GameObject holder = new GameObject("cameraHolder");
			holder.AddComponent<Animation>();
			// The camera hangs under a holder with an Animation, which the ending test checks for
			// the clip cameraAnimFinal.
			Scenes.Camera().transform.parent = holder.transform;
			Scenes.Canvas();
			data = Scenes.Data().GetComponent<mainData>();
			data.upgradesNames_v = new string[0]; data.upgradesComprados_v = new bool[0];
			// Surface and core share one heart count, so with 3 hearts one loss leaves
			// getLifeEsferaNucleo at 2.
			data.maxLifeEsfera_v = data.maxLifeEsferaNucleo_v = hearts;
			GameObject m = new GameObject("main"); m.tag = "mainGamePlay";
			main = m.AddComponent<mainGamePlay>();
			m.AddComponent<achievments>();
			main.mainData_s = data;
			main.inputManager_s = data.GetComponent<inputManager>();
			GameObject txt = Host.NewUIObject("txtMpCount"); txt.AddComponent<Text>(); txt.AddComponent<Animator>();
			// the player's own play is another job's: its component sits idle here
			GameObject p = new GameObject("player"); p.tag = "Player";
			player pl = p.AddComponent<player>(); pl.enabled = false; pl.main_s = main; pl.mainData_s = data;
			new GameObject("planeta").tag = "planeta";
			main.instrucoes_v = new GameObject("instrucoes").AddComponent<SpriteRenderer>();
			upgradeAvaliable up = new GameObject("updateSkills").AddComponent<upgradeAvaliable>();
			up.mainData_s = data; up.precos_v = new Text[0]; up.checkPreco_s = new checkItemPosse[0];
			main.updateSkills_v = up.gameObject;
			GameObject barr = new GameObject("barrPP"); barr.AddComponent<Animator>();
			barr.transform.parent = new GameObject("barrPPShake", typeof(Animation)).transform;
			main.barrPPScale_v = barr.transform;
			main.screenRed_v = new GameObject("screenRed"); main.screenRed_v.SetActive(false);
			GameObject music = new GameObject("music");
			main.music_v = music.AddComponent<AudioSource>();
			main.music_s = music.AddComponent<musicPlayRandom>();
			main.music_s.audio_v = new[] { Scenes.Clip("tema", 60) };
			gameOverTemp over = new GameObject("gameOver").AddComponent<gameOverTemp>();
			over.mainData_s = data; over.inputManager_s = main.inputManager_s; over.ac_v = main.music_v; over.audio_v = Scenes.Clip("gameOver", 3);
			// The game-over object starts inactive; its clip named gameOver is what the music
			// source must be playing once the game is over.
			gameOver = main.gameOver_v = over.gameObject; gameOver.SetActive(false);
			// the wave controller of each difficulty and what its Awake looks up
			waveControll wave = new GameObject("waves").AddComponent<waveControll>();
			// There is one wave with a maximum of 10; J23 adds 11 to this counter to reach
			// tutorial step 5.
			wave.maxMpWave_v = new[] { 10 };
			wave.fixos = new[] { new waveControll.dataFixo { enemies = new int[0] } };
			wave.eventuais = new waveControll.dataEventuais[0];
			wave.timesTimeTriallMode_v = new[] { new Vector2(1, 1) };
			main.enemies_v = new GameObject[0]; main.goldySecondsStart = 1000;
			timeTrial = wave.timeTriall_s = Host.NewUIObject("timeTrial").AddComponent<TimeTriallGame>();
			timeTrial.txt_v = timeTrial.gameObject.AddComponent<Text>();
			// The time-trial counter starts inactive, and with mode 2 the test finds it active
			// after loading.
			timeTrial.gameObject.SetActive(false);
			changePositionBarrTimetriall move = new GameObject("moveWaveBar").AddComponent<changePositionBarrTimetriall>();
			waveBar = move.rt = Host.NewUIObject("waveBar").GetComponent<RectTransform>();
			move.newP = Host.NewUIObject("waveBarTimeTrial").GetComponent<RectTransform>();
			// The wave bar must end up at this y of -40 in time trial, the position J22 asserts.
			move.newP.localPosition = new Vector3(0, -40, 0);
			wave.gameObject.SetActive(false);
			// The one controller fills all three slots, so difficulty 0, 1 or 2 all reach the same
			// waves.
			main.waveC_s = new[] { wave, wave, wave };
			GameObject bar = new GameObject("xpowerFill"); bar.tag = "xpowerFill";
			waveCounterBarr wc = bar.AddComponent<waveCounterBarr>(); wc.main_s = main; wc.enabled = false;
			GameObject bg = new GameObject("mainBackGround"); bg.tag = "mainBackGround";
			backGroundTranslate bt = bg.AddComponent<backGroundTranslate>(); bt.mainData_s = data; bt.bgTextureNum_v = new[] { 0, 1 }; bt.enabled = false;
			// the scene's opening fade (the waves wait until it is gone)
			GameObject fade = Host.NewUIObject("fadeStart"); fade.tag = "fade"; fade.AddComponent<Image>();
			// J22 destroys this object by its name fadeStart so the countdown starts without
			// waiting for it.
			fade.transform.parent = GameObject.Find("Canvas").transform;
			countTime count = Host.NewUIObject("countWave").AddComponent<countTime>();
			count.txt_v = count.gameObject.AddComponent<Text>(); count.lastTxt_v = Host.NewUIObject("lastCount").AddComponent<Text>();
			// the planet's hearts: each one a folder image holding the heart and its outline
			planet = new GameObject("planetaLife").AddComponent<planetaLife>();
			planet.mainData_s = data; planet.main_s = main;
			planet.spriteDano_v = new GameObject("dano").AddComponent<SpriteRenderer>();
			planet.esferaSprite_v = new GameObject("esfera").AddComponent<SpriteRenderer>();
			planet.sprite_v = new Sprite[4];
			// Four distinct sprite objects, because the tests compare the damage sprite by
			// identity with sprite_v[0] and sprite_v[1].
			for (int i = 0; i < 4; i++) planet.sprite_v[i] = Sprite.Create(null, new Rect(), Vector2.zero);
			planet.coracoes_v = new GameObject[hearts];
			// Heart i is a child of folder coracao i, and its two images are children 0 and 1,
			// which Heart(i, k) reads.
			for (int i = 0; i < hearts; i++)
			{
				GameObject folder = Host.NewUIObject("coracao" + i); folder.AddComponent<Image>();
				GameObject h = planet.coracoes_v[i] = Host.NewUIObject("heart");
				h.transform.parent = folder.transform;
				for (int k = 0; k < 2; k++) Host.NewUIObject("img").AddComponent<Image>().transform.parent = h.transform;
			}
			planet.fade_v = Scenes.FadePrefab();
			GameObject end = new GameObject("explosionEnding");
			endExplosion ex = end.AddComponent<endExplosion>();
			ex.timingExplosion_v = 3; ex.timingFrequence_v = 0.2f; ex.minRandomUnity_v = 2; ex.maxRandomUnity_v = 4; ex.minRs_v = ex.maxRs_v = 1;
			ex.explosions_v = new[] { Host.MakePrefab(new GameObject("explosion")) };
			ex.audios_v = new[] { Scenes.SoundPrefab("boom1", 1), Scenes.SoundPrefab("boom2", 1) };
			// The ending explosion is a prefab; the test later finds its explosion(Clone) instance
			// in the scene.
			planet.explosionEnding_v = Host.MakePrefab(end);
			// The callback runs last, so J23 and J24 can find objects built above, such as player
			// and countWave, by name.
			if (more != null) more();
		});
	}

	// The ending scene: its two parts, the final screens and the achievement notice.
	public static endMotion Ending()
	{
		// e is assigned inside the layout and returned after it, so the tests that use it at once
		// rely on Layout having run the builder by then.
		endMotion e = null;
		Host.Layout(() =>
		{
			Scenes.Canvas();
			GameObject a = new GameObject("achievments");
			e = new GameObject("endMotion").AddComponent<endMotion>();
			e.achievments_s = a.AddComponent<achievments>();
			e.achievments_s.achievmentIdentity_s = a.AddComponent<achievmentIdentity>();
			e.achievments_s.achievmentIdentity_s.icons_v = new Sprite[20];
			a.AddComponent<loadch>();
			GameObject noti = new GameObject("notiAchievment"); noti.tag = "notiAchievment";
			GameObject an = new GameObject("an"); an.transform.parent = noti.transform;
			new GameObject("select").transform.parent = an.transform;
			Host.NewUIObject("icon").AddComponent<Image>().transform.parent = an.transform;
			Host.NewUIObject("txtTittle").AddComponent<Text>().transform.parent = an.transform;
			e.mainData_s = Scenes.Data().GetComponent<mainData>();
			e.fade_v = Scenes.FadePrefab();
			e.part1_v = new GameObject("part1");
			// Part 2 and every final screen start inactive; the tests check which of them
			// endMotion turns on.
			e.part2_v = Inactive("part2");
			e.finalScreen_Easy_Normal_ig = Inactive("final_ig"); e.finalScreen_Easy_Normal_pt = Inactive("final_pt");
			e.finalScreen_Easy_Normal_es = Inactive("final_es"); e.finalScreen_Easy_Normal_al = Inactive("final_al");
			e.finalScreen_Easy_Normal_rs = Inactive("final_rs"); e.finalScreen_Easy_Normal_fr = Inactive("final_fr");
			e.finalScreen_Hard = Inactive("final_hard");
		});
		return e;
	}
	static GameObject Inactive(string name) { GameObject g = new GameObject(name); g.SetActive(false); return g; }

	/// <summary>
	/// Child k of heart i: 0 is the first of its two images.
	/// </summary>
	public static Image Heart(int i, int k) { return planet.coracoes_v[i].transform.GetChild(k).GetComponent<Image>(); }
}

public class J21PlanetLifeTest : EngineTest
{
	public override void Dispose()
	{
		mainData.idioma_v = "English";
		// These three finish achievements are reset because the ending tests set them.
		achievments.setFinishGameHard_f(0); achievments.setFinishGameHardCore_f(0); achievments.setFinishGameTimeTriall_f(0);
		base.Dispose();
	}

	[Fact]
	public void HeartsLostShowGameOverReloadsAndTheLastCoreHeartEndsTheGame()
	{
		// Core scene at difficulty 2 with 3 hearts.
		PlayScene.Load("gamePlayNucleo", 2, 3);
		Host.RunFrames(2);
		planetaLife planet = PlayScene.planet;
		// planetaLife starts inactive; activating it is how each test takes one heart, and it
		// turns itself off again afterwards.
		Assert.False(planet.gameObject.activeSelf);
		planet.gameObject.SetActive(true);
		Host.RunFrames(6);
		Assert.Equal(1f, PlayScene.Heart(0, 0).color.a, 3);
		Host.RunSeconds(1.5f);
		// The last heart, index 2, goes first, so with 3 hearts heart 1 is still shown.
		Assert.False(PlayScene.Heart(2, 0).enabled);
		Assert.True(PlayScene.Heart(1, 0).enabled);
		Assert.Equal(2, PlayScene.data.getLifeEsferaNucleo_f());
		Host.RunSeconds(4);
		Assert.False(planet.gameObject.activeSelf);
		planet.gameObject.SetActive(true);
		Host.RunSeconds(6);
		// After the second loss the damage sprite is sprite_v[0].
		Assert.Same(planet.sprite_v[0], planet.spriteDano_v.sprite);

		// the last heart: slow motion, the explosion, the white fade and the ending
		planet.gameObject.SetActive(true);
		Host.RunSeconds(1);
		Assert.True(mainData.getEnding_f());
		Assert.Equal(1, PlayerPrefs.GetInt("end"));
		Assert.True(Time.timeScale < 1);
		Host.RunSeconds(4);
		Assert.NotNull(GameObject.Find("explosion(Clone)"));
		Assert.True(GameObject.Find("cameraHolder").animation.IsPlaying("cameraAnimFinal"));
		Host.RunSeconds(15);
		Assert.Equal("ending", Application.loadedLevelName);

		// the ending of the hard difficulty in time trial, its clips' events and achievements
		mainData.setTimeTrialMode_f(true);
		endMotion end = PlayScene.Ending();
		Host.RunFrames(1);
		// SendMessage calls the methods the ending's animation events would call.
		end.gameObject.SendMessage("endPart1");
		Host.RunSeconds(2.6f);
		Assert.True(end.part2_v.activeSelf);
		Assert.False(end.part1_v.activeSelf);
		end.gameObject.SendMessage("endPart2");
		Host.RunSeconds(2.1f);
		Assert.True(end.finalScreen_Hard.activeSelf);
		Assert.False(end.finalScreen_Easy_Normal_ig.activeSelf);
		Host.RunSeconds(1);
		Assert.Equal(1, PlayerPrefs.GetInt("ach_17"));
		Assert.Equal(1, PlayerPrefs.GetInt("ach_1"));
		Assert.Equal(0, PlayerPrefs.GetInt("ach_0"));
		Assert.Equal(12, PlayerPrefs.GetInt("lifeEsferaNucleo"));
		Assert.True(GameObject.FindWithTag("notiAchievment").activeSelf);
		NoErrors();
	}

	[Fact]
	public void GameOverPausesAndAttackReloadsSurfaceHeartsRaiseTheBarAndTheLastLoadsTheCore()
	{
		// Surface scene at difficulty 1 with 8 hearts.
		PlayScene.Load("gamePlay", 1, 8);
		Host.RunFrames(2);
		PlayScene.main.gameOver_f();
		Host.RunSeconds(1);
		Assert.True(PlayScene.gameOver.activeSelf);
		Assert.True(PlayScene.main.getScreeRedActive_f());
		Assert.Equal(0f, Time.timeScale);
		Assert.Equal("gameOver", PlayScene.main.music_v.clip.name);
		Assert.False(PlayScene.main.music_s.enabled);
		// Z, the attack key, on the game-over screen goes to loadScene with gamePlay stored as the
		// scene to load.
		Host.Tap(KeyCode.Z);
		Host.RunFrames(2);
		Assert.Equal("loadScene", Application.loadedLevelName);
		Assert.Equal("gamePlay", PlayerPrefs.GetString("carregarCena"));
		Assert.Equal(1f, Time.timeScale);

		PlayScene.Load("gamePlay", 1, 8);
		Host.RunFrames(2);
		planetaLife planet = PlayScene.planet;
		// Eight losses: after the second the PP bar maximum is 70, after the fourth the damage
		// sprite is sprite_v[1], and the eighth loads the core scene with porcentMaxPP saved as
		// 117.
		for (int lost = 1; lost <= 8; lost++)
		{
			planet.gameObject.SetActive(true);
			Host.RunSeconds(0.1f);
			if (lost == 2) Assert.Equal(70f, PlayScene.main.getMaxPPBarr_f());
			if (lost == 4) Assert.Same(planet.sprite_v[1], planet.spriteDano_v.sprite);
			Host.RunSeconds(6);
		}
		Assert.Equal("gamePlayNucleo", Application.loadedLevelName);
		Assert.Equal(117f, PlayerPrefs.GetFloat("porcentMaxPP"));
		NoErrors();
	}

	[Fact]
	public void NormalEndingFollowsTheLanguageAndHardCoreFinishesItsOwnAchievement()
	{
		// No Load here, so the static difficulty, language and hard-core flag are set directly
		// before the ending scene loads.
		mainData.setDifficulty_f(1); mainData.idioma_v = "Portugues"; mainData.setHardCoreMode_f(true);
		Host.LoadScene("ending");
		endMotion end = PlayScene.Ending();
		Host.RunFrames(1);
		end.gameObject.SendMessage("endPart2");
		Host.RunSeconds(3);
		Assert.True(end.finalScreen_Easy_Normal_pt.activeSelf);
		Assert.False(end.finalScreen_Hard.activeSelf || end.finalScreen_Easy_Normal_ig.activeSelf);
		Assert.Equal(1, PlayerPrefs.GetInt("ach_0"));
		Assert.Equal(0, PlayerPrefs.GetInt("ach_17") + PlayerPrefs.GetInt("ach_1"));
		NoErrors();
	}
}
