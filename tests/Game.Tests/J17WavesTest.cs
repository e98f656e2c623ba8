/*
 * Tests of wave progress in the gameplay scene. GamePlayScene.Load takes, per wave, an mp quota, a
 * count of fixed enemies and the seconds at which eventual enemies come, and Host advances
 * simulated time. Each test then checks the live enemies (tagged "enemie"), the wave index, the
 * PlayerPrefs saves and the HUD texts. Dispose restores the scene after every test, so no test
 * inherits another's waves or saved values.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class J17WavesTest : EngineTest
{
	public override void Dispose() { GamePlayScene.Restore(); base.Dispose(); }
	static GameObject[] Enemies() { return GameObject.FindGameObjectsWithTag("enemie"); }
	/// <summary>
	/// Keeps only enemies whose myNum is 0, so eventual enemies and the carrier (number 17) are
	/// left out of these kills.
	/// </summary>
	static GameObject[] Fixed() { return System.Array.FindAll(Enemies(), e => e.GetComponent<myNum>().getMyNum_f() == 0); }

	[Fact]
	public void KillingTheQuotaAdvancesTheWaveAndSaves()
	{
		// Two waves: quotas 3 then 5, 2 then 3 fixed enemies, and no eventual enemies.
		GamePlayScene.Load(new[] { 3, 5 }, new[] { 2, 3 }, new[] { new int[0], new int[0] });
		mainGamePlay main = GamePlayScene.Main;
		waveControll wave = GamePlayScene.Wave;
		Host.RunSeconds(6);
		Assert.Equal(2, Enemies().Length);
		// A percentage of 0 means no stronger versions while the saved wave is still 0.
		Assert.Equal(0f, Enemies()[0].GetComponent<versaoFortePorWave>().getPorcent1_f());
		Assert.Equal("1", GameObject.Find("txtWave").GetComponent<Text>().text);
		Assert.Equal("0:01", GameObject.Find("txtTime").GetComponent<Text>().text);

		foreach (GameObject e in Enemies()) GamePlayScene.Kill(e);
		Host.RunSeconds(2);
		// Two seconds after both kills the orbs have brought mp to 4, past the quota of 3, yet the
		// wave has not advanced; only the next kill moves it.
		Assert.Equal(4, main.getMp_f());
		Assert.Equal(0, wave.getAtualWave_f());
		Assert.Equal(2, Enemies().Length);   // respawned before the quota was passed
		GamePlayScene.Kill(Enemies()[0]);
		Host.RunSeconds(0.2f);
		Assert.Equal(1, wave.getAtualWave_f());
		// The field size now comes from the second wave's count of 3.
		Assert.Equal(3, main.maxEnemies_v[0]);
		Text last = GameObject.Find("txtLastTime").GetComponent<Text>();
		Assert.True(last.enabled);   // the wave's time stays shown while the clock restarts
		Assert.Matches("^0:0[1-9]$", last.text);
		Assert.Equal("0:00", GameObject.Find("txtTime").GetComponent<Text>().text);
		Host.RunSeconds(4);
		Assert.Equal(3, Enemies().Length);
		Assert.Equal(1, PlayerPrefs.GetInt("wave"));
		Assert.Equal(30f, Enemies()[0].GetComponent<versaoFortePorWave>().getPorcent1_f());   // stronger versions from the saved wave 1
		Assert.InRange(PlayerPrefs.GetInt("mp"), 4, 6);   // saved 0.5 s after, while the last orbs fly
		Assert.Equal("2", GameObject.Find("txtWave").GetComponent<Text>().text);
		// The bar starts full at the save; the last kill's orbs taken after it are steps of the new quota, 5.
		Assert.Equal(6, main.getMp_f());
		// Worked number: if the save caught all 6 mp, x = 180.7 * (5 - 6 + 6) / 5 = 180.7; if it
		// caught 4, x = 180.7 * 3 / 5 = 108.42.
		Assert.Equal(180.7f * (5 - 6 + PlayerPrefs.GetInt("mp")) / 5, GameObject.Find("waveCounterBarr").transform.localPosition.x, 2);

		main.showAddEnemie_f();   // the EnemyMenu key (playerControll): test mode only
		Assert.False(main.addEnemie_v.activeSelf);
		main.showUpdateSkills_f(0);   // the pause menu, as the Menu key (playerControll) opens it
		Assert.True(main.updateSkills_v.activeSelf);
		// The menu pauses by timeScale 0, and the second call below reopens play at 1.
		Assert.Equal(0f, Time.timeScale);
		main.showUpdateSkills_f(0);
		Assert.False(main.updateSkills_v.activeSelf);
		Assert.Equal(1f, Time.timeScale);
		NoErrors();
	}

	[Fact]
	public void AContinuedGameKeepsTheSavedPpAtTheWaveSave()
	{
		// The pp value is set before the scene loads, so the save must keep it rather than reset
		// it.
		PlayerPrefs.SetFloat("pp", 0.5f);
		GamePlayScene.Load(new[] { 1 }, new[] { 1 }, new[] { new int[0] });
		Host.RunFrames(1);
		GamePlayScene.Wave.save_f();
		Assert.Equal(0.5f, PlayerPrefs.GetFloat("pp"));
		NoErrors();
	}

	// Kills the field, lets the orbs pass the quota, then kills the one respawned before it.
	static void PassWave()
	{
		// Uses Fixed so that eventual enemies and the carrier survive the kills.
		foreach (GameObject e in Fixed()) GamePlayScene.Kill(e);
		Host.RunSeconds(2);
		GamePlayScene.Kill(Fixed()[0]);
		Host.RunSeconds(4);
	}

	[Fact]
	public void ANewWaveCancelsTheOldWavesEventualEnemies()
	{
		// Wave 0 has a quota of 1 and 1 fixed enemy; wave 1 has a quota of 50 and no fixed
		// enemies, so any enemy seen there is eventual.
		GamePlayScene.Load(new[] { 1, 50 }, new[] { 1, 0 }, new[] { new[] { 15 }, new[] { 5 } });
		// A sure inserto at 15 s in the first wave; the second has none.
		GamePlayScene.Wave.insertos = new[] {
			new waveControll.dataInsertos { enemies = new[] { new waveControll.EnemiesInsertos { tempoEn = new[] { 15 }, porcentagemEn = new[] { 100 } } } },
			new waveControll.dataInsertos { enemies = new waveControll.EnemiesInsertos[0] } };
		Host.RunSeconds(6);
		// One eventual enemy is pending when the wave is passed.
		Assert.Equal(1, GamePlayScene.Wave.getQuantEventual_f());
		PassWave();
		Assert.Equal(1, GamePlayScene.Wave.getAtualWave_f());
		// The old wave's 15 s inserto would have fired in this window; only wave 1's one at 5 s
		// does.
		Host.RunSeconds(15);
		Assert.Equal("Eventual", Assert.Single(Enemies()).GetComponent<tags>().tags_v[0]);   // only the new wave's own
		NoErrors();
	}

	[Fact]
	public void AWaveThatNeedsItsEventualEnemiesGoneHoldsUntilTheyAreKilled()
	{
		GamePlayScene.Load(new[] { 1, 50 }, new[] { 1, 0 }, new[] { new[] { 12 }, new int[0] });
		// Flags wave 0 to hold until its eventual enemies are gone.
		GamePlayScene.Wave.eventuaisDestroyCondition_v[0] = true;
		Host.RunSeconds(6);
		PassWave();
		Assert.Equal(0, GamePlayScene.Wave.getAtualWave_f());
		Host.RunSeconds(6);
		// The eventual enemy (at 12 s) is the one whose getFixApear_f is true.
		GameObject eventual = Assert.Single(Enemies(), e => e.GetComponent<myNum>().getFixApear_f());
		GamePlayScene.Kill(eventual);
		Host.RunSeconds(0.2f);
		Assert.Equal(1, GamePlayScene.Wave.getAtualWave_f());
		NoErrors();
	}

	[Fact]
	public void AContinuedWave28EndsOnlyWithTheFieldClear()
	{
		int[] quota = new int[30], fixos = new int[30];
		int[][] eventual = new int[30][];
		// Thirty waves, each with a quota of 1, 3 fixed enemies and no eventual enemies.
		for (int w = 0; w < 30; w++) { quota[w] = 1; fixos[w] = 3; eventual[w] = new int[0]; }
		PlayerPrefs.SetInt("wave", 28);
		GamePlayScene.Load(quota, fixos, eventual);
		Host.RunSeconds(6);
		GamePlayScene.Kill(Fixed()[0]);
		Host.RunSeconds(3);
		GamePlayScene.Kill(Fixed()[0]);
		Host.RunSeconds(3);
		Assert.Equal(28, GamePlayScene.Wave.getAtualWave_f());   // 2 left are enough elsewhere in "gamePlay"
		Assert.Equal(2, Fixed().Length);
		// Clearing the last two fixed enemies is what lets wave 28 end.
		foreach (GameObject e in Fixed()) GamePlayScene.Kill(e);
		Host.RunSeconds(1);
		Assert.Equal(29, GamePlayScene.Wave.getAtualWave_f());
		NoErrors();
	}

	[Fact]
	public void TheLastWaveWrapsToTheFirst()
	{
		GamePlayScene.Load(new[] { 1 }, new[] { 1 }, new[] { new int[0] });
		Host.RunSeconds(6);
		// Set after the load, so the 0 checked below shows the wrap overwrote the saved wave.
		PlayerPrefs.SetInt("wave", 7);
		PassWave();
		// A single-wave list wraps from wave 0 back to wave 0, with its one enemy respawned.
		Assert.Equal(0, GamePlayScene.Wave.getAtualWave_f());
		Assert.Equal(0, PlayerPrefs.GetInt("wave"));
		Assert.Single(Enemies());
		NoErrors();
	}

	[Fact]
	public void TheEnemyMenuOfTestModeSetsHowManyEnemiesComeWhilePaused()
	{
		PlayerPrefs.SetFloat("volumeMusic", 0.8f);
		// Test mode (mode 1) with no fixed enemies, so the field stays empty until the menu sets a
		// count.
		GamePlayScene.Load(new[] { 1 }, new[] { 0 }, new[] { new int[0] }, mode: 1);
		mainGamePlay main = GamePlayScene.Main;
		Host.RunSeconds(6);
		Assert.Empty(Enemies());
		main.showAddEnemie_f();
		Host.RunFrames(1);
		Assert.Equal(0f, Time.timeScale);
		// The music drops to half, 0.8 to 0.4, while the enemy menu is open.
		Assert.Equal(0.4f, main.music_s.source_v.volume, 3);
		buttonAddEnemie plus = GameObject.Find("+").GetComponent<buttonAddEnemie>(), minus = GameObject.Find("-").GetComponent<buttonAddEnemie>();
		// Three plus clicks and one minus click leave 0 + 3 - 1 = 2.
		plus.addEnemie_f(0); plus.addEnemie_f(0); plus.addEnemie_f(0); minus.addEnemie_f(0);   // the buttons' clicks
		Assert.Equal("2", GameObject.Find("countEnemie0").GetComponent<Text>().text);
		Assert.Equal(2, main.maxEnemies_v[0]);
		main.showUpdateSkills_f(0);
		// The skills menu does not open while the enemy menu holds the pause.
		Assert.False(main.updateSkills_v.activeSelf);
		Host.RunSeconds(2);
		// No enemies arrive during these 2 s because time is still paused.
		Assert.Empty(Enemies());
		main.showAddEnemie_f();
		Assert.False(main.addEnemie_v.activeSelf);
		Assert.Equal(1f, Time.timeScale);
		// Closing the menu restores both the time scale and the volume.
		Assert.Equal(0.8f, main.music_s.source_v.volume, 3);
		Host.RunSeconds(1.1f);
		Assert.Equal(3, Enemies().Length);
		NoErrors();
	}

	[Fact]
	public void WithNoModeChosenTheGuiWaveModeButtonStartsTheWaves()
	{
		// Mode 0 means no mode is chosen; the GUI button sets mode 2 and marks wave mode as
		// started.
		GamePlayScene.Load(new[] { 1 }, new[] { 1 }, new[] { new int[0] }, mode: 0);
		Host.RunSeconds(1);
		Host.Click("Wave mode");
		Host.RunFrames(1);
		Assert.Equal(2, GamePlayScene.Main.getMode_f());
		Assert.True(GamePlayScene.Data.getWaveModeStarted_f());
		Host.RunSeconds(5);
		Assert.Single(Enemies());
		NoErrors();
	}

	[Fact]
	public void ASpawnedEnemySearchesItsPlaceHiddenThenAppears()
	{
		GamePlayScene.Load(new[] { 10 }, new[] { 1 }, new[] { new int[0] }, search: true);
		GameObject e = null;
		// Polls up to 500 frames until the spawned clone exists.
		for (int i = 0; i < 500 && !e; i++) { Host.RunFrames(1); e = GameObject.Find("enemieA(Clone)"); }
		Host.RunFrames(2);
		// While it searches it sits on layer 20, untagged, with its model hidden and its body
		// moving.
		Assert.Equal(20, e.layer);
		Assert.Equal("Untagged", e.tag);
		Assert.False(e.transform.Find("model").gameObject.activeSelf);
		Assert.NotEqual(0f, e.rigidbody.velocity.magnitude);
		// After the search it joins layer 9 with the "enemie" tag, and the search, rigidbody and
		// gravity components are removed.
		Host.RunSeconds(7);
		Assert.Equal("enemie", e.tag);
		Assert.Equal(9, e.layer);
		Assert.True(e.transform.Find("model").gameObject.activeSelf);
		Assert.Null(e.GetComponent<sorteiaPosicao>());
		Assert.Null(e.GetComponent<Rigidbody>());
		Assert.Null(e.GetComponent<gravidade>());
		NoErrors();
	}

	[Fact]
	public void AlingLaysItsChildrenInRows()
	{
		aling rows = null;
		Host.Layout(() =>
		{
			rows = new GameObject("buttons").AddComponent<aling>();
			for (int i = 0; i < 4; i++) new GameObject("b" + i).transform.parent = rows.transform;
			rows.objs_v = new GameObject[0];
			rows.autoSetObjs_v = true;
			rows.initialPosition_v = new Vector3(-10, 5, 0);
			// Worked layout: 3 per row from (-10, 5) with steps of 10 in x and 4 in y, so child 2
			// lands at x = -10 + 2 * 10 = 10 and child 3 opens row 2 at y = 5 - 4 = 1.
			rows.maxXUnity_v = 3;
			rows.distanceX_v = 10;
			rows.distanceY_v = 4;
		});
		Host.RunFrames(1);
		Assert.Equal(new Vector3(10, 5, 0), rows.transform.GetChild(2).localPosition);
		Assert.Equal(new Vector3(-10, 1, 0), rows.transform.GetChild(3).localPosition);
	}

	[Fact]
	public void TheCarrierComesThreeSecondsEarlierInGamePlayAndDoesNotHoldTheWave()
	{
		GamePlayScene.Load(new[] { 1, 50 }, new[] { 3, 0 }, new[] { new int[0], new int[0] }, goldy: 5);
		// At 5.5 s the three fixed enemies stand and the carrier has not come yet.
		Host.RunSeconds(5.5f);
		Assert.Equal(3, Enemies().Length);
		Host.RunSeconds(0.6f);
		GameObject carrier = GameObject.Find("carrier(Clone)");
		// Its number 17 keeps it out of Fixed, so PassWave never kills it, and the wave advances
		// with the carrier still alive.
		Assert.Equal(17, carrier.GetComponent<myNum>().getMyNum_f());
		PassWave();
		Assert.Equal(1, GamePlayScene.Wave.getAtualWave_f());
		Assert.True(carrier);
		NoErrors();
	}

	[Fact]
	public void TheHardDifficultyPlaysWithItsOwnWavesPricesAndPpBar()
	{
		// Difficulty 2 activates the third wave controller, a pp bar max of 110 and its own shop
		// prices.
		GamePlayScene.Load(new[] { 3 }, new[] { 2 }, new[] { new int[0] }, difficulty: 2);
		mainGamePlay main = GamePlayScene.Main;
		Host.RunSeconds(6);
		Assert.True(main.getWaveC_f(2).gameObject.activeSelf);
		Assert.False(main.getWaveC_f(0).gameObject.activeSelf);
		Assert.Equal(2, Enemies().Length);
		Assert.Equal(110f, main.getMaxPPBarr_f());
		Assert.Equal("4", GamePlayScene.Shop.transform.Find("+Attack/txtPreco").GetComponent<Text>().text);
		NoErrors();
	}
}
