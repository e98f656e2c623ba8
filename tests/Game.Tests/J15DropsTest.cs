/*
 * Loads a gameplay scene through GamePlayScene.Load and checks what drops do. An enemy's dropItem
 * spawns MP and PP orbs that reach the player and fill the counters, overlapping orbs separate, a
 * power-up drop replaces the orbs, the PP bar arms the hyper attack, and an affordable upgrade
 * makes the MP counter flash. Dispose restores GamePlayScene before the base cleanup, so each test
 * loads its own scene.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class J15DropsTest : EngineTest
{
	public override void Dispose() { GamePlayScene.Restore(); base.Dispose(); }
	/// <summary>
	/// A single empty inner array, passed as the third Load argument by every test here.
	/// </summary>
	static readonly int[][] NoEventual = { new int[0] };

	[Fact]
	public void DyingEnemyDropsOrbsThatFlyToThePlayerAndFillTheCounters()
	{
		GamePlayScene.Load(new[] { 10 }, new[] { 0 }, NoEventual);
		mainGamePlay main = GamePlayScene.Main;
		Host.RunFrames(2);
		GameObject enemy = null;
		Host.Layout(() => enemy = (GameObject)Object.Instantiate(GamePlayScene.Enemy, new Vector3(0, 3, -8), Quaternion.identity));
		enemy.GetComponent<dropItem>().drop_f();   // as the enemy's death (explodeEvent_f) does
		Host.RunFrames(1);
		// One drop gives two "mp" orbs and one "pp" orb.
		Assert.Equal(2, GameObject.FindGameObjectsWithTag("mp").Length);
		Assert.Single(GameObject.FindGameObjectsWithTag("pp"));
		Assert.NotNull(GameObject.Find("mp"));
		Host.RunSeconds(2);
		Assert.Empty(GameObject.FindGameObjectsWithTag("mp"));
		Assert.Empty(GameObject.FindGameObjectsWithTag("pp"));
		Assert.Equal(2, main.getMp_f());
		// Two orbs give 2 MP, shown zero-padded to three digits. One PP orb is 1/35 of the bar.
		Assert.Equal("002", main.txtMpCount_v.text);
		Assert.Equal(1f / 35, main.getPp_f(), 4);
		Assert.Equal("upgradeAvaliable", GameObject.Find("mpCounterPisca").GetComponent<Animator>().CurrentState);
		Assert.Equal(180.7f * 8 / 10, GameObject.Find("waveCounterBarr").transform.localPosition.x, 2);   // the wave bar: 2 of 10 steps
		Host.RunSeconds(3);
		Assert.Null(GameObject.Find("upgradeAvaliable"));   // the flash's notice goes after 3 s
		NoErrors();
	}

	[Fact]
	public void OverlappingOrbsPushApartAndAPowerUpDropReplacesTheOrbs()
	{
		GamePlayScene.Load(new[] { 10 }, new[] { 0 }, NoEventual);
		Host.RunFrames(2);
		GameObject a = null, b = null;
		// Both orbs are instantiated at the prefab's default position, so any difference after
		// three frames comes from them pushing apart.
		Host.Layout(() => { a = (GameObject)Object.Instantiate(GamePlayScene.Mp); b = (GameObject)Object.Instantiate(GamePlayScene.Mp); });
		Host.RunFrames(3);
		Assert.NotEqual(a.transform.position, b.transform.position);

		GameObject crystal = Host.MakePrefab(new GameObject("powerCrystal"));
		GameObject enemy = (GameObject)Object.Instantiate(GamePlayScene.Enemy);
		enemy.GetComponent<dropItem>().powerUp_v = crystal;
		enemy.GetComponent<dropItem>().drop_f();
		// The power-up is instantiated at once by drop_f, with no frame run.
		Assert.NotNull(GameObject.Find("powerCrystal(Clone)"));
		Assert.Equal(2, GameObject.FindGameObjectsWithTag("mp").Length);   // the two above, no new ones
		NoErrors();
	}

	[Fact]
	public void ThePpBarFillsInTheDifficultysPointsAndArmsTheHyperAttack()
	{
		GamePlayScene.Load(new[] { 10 }, new[] { 0 }, NoEventual);
		mainGamePlay main = GamePlayScene.Main;
		Host.RunFrames(2);
		// 34 calls leave the bar at 34/35, still unarmed. The 35th fills it.
		for (int i = 0; i < 34; i++) main.setPp_f();   // as 34 PP orbs do
		Assert.False(main.getHyperAttackLoaded_f());
		main.setPp_f();
		Assert.True(main.getHyperAttackLoaded_f());
		Assert.Equal("piscaBarra", main.barrPPScale_v.GetComponent<Animator>().CurrentState);
		// One call past full keeps PP at 1.
		main.setPp_f();
		Assert.Equal(1f, main.getPp_f());
		NoErrors();
	}

	[Fact]
	public void AnUpgradeOfFourMpFlashesAtFourAlsoAfterTheTutorialHint()
	{
		PlayerPrefs.SetInt("mp", 3);
		PlayerPrefs.SetInt("tutorial", 1);
		GamePlayScene.Load(new[] { 10 }, new[] { 0 }, NoEventual, price: 4);
		Host.RunFrames(2);
		// 3 saved MP plus 1 reaches the price of 4, so the flash plays even with the "tutorial"
		// pref set.
		GamePlayScene.Main.setMp_f(1, true);   // as an MP orb does
		Assert.Equal("upgradeAvaliable", GameObject.Find("mpCounterPisca").GetComponent<Animator>().CurrentState);
		NoErrors();
	}
}
