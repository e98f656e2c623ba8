using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class J15DropsTest : EngineTest
{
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
		Assert.Equal(2, GameObject.FindGameObjectsWithTag("mp").Length);
		Assert.Single(GameObject.FindGameObjectsWithTag("pp"));
		Assert.NotNull(GameObject.Find("mp"));
		Host.RunSeconds(2);
		Assert.Empty(GameObject.FindGameObjectsWithTag("mp"));
		Assert.Empty(GameObject.FindGameObjectsWithTag("pp"));
		Assert.Equal(2, main.getMp_f());
		Assert.Equal("002", main.txtMpCount_v.text);
		Assert.Equal(1f / 35, main.getPp_f(), 4);
		Assert.Equal("upgradeAvaliable", GameObject.Find("mpCounterPisca").GetComponent<Animator>().CurrentState);
		NoErrors();
	}
}
