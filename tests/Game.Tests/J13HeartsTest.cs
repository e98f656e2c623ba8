/*
 * Drives a built player scene through the Host to check hearts: healing with the R key against the
 * MP count, enemy hits taking hearts and granting a spell of immunity, a bonus heart absorbing a
 * hit, the first-play skills menu, and an immuneHit part that only sparks. Each test sets
 * PlayerPrefs before building, advances time with RunFrames or RunSeconds, asserts on the player,
 * controller and game components, and ends with NoErrors.
 */
using UnityEngine;
using Xunit;

public class J13HeartsTest : EngineTest
{
	// An enemy's damage zone laid out on the player.
	public static GameObject Biter(PlayerScene s)
	{
		// g is assigned inside the Layout callback. Callers dereference the returned object, so it
		// must already be set when Biter returns.
		GameObject g = null;
		Host.Layout(() =>
		{
			g = new GameObject("attackEnemie");
			// Placed at the player's position so its trigger overlaps the player on the next
			// physics step.
			g.transform.position = s.Player.transform.position;
			g.AddComponent<BoxCollider>().isTrigger = true;
			hitPlayer h = g.AddComponent<hitPlayer>();
			h.unicDirection_v = "";
			h.hitEffect_v = new[] { Host.MakePrefab(new GameObject("hitEffect")) };
		});
		return g;
	}

	static void Heal(PlayerScene s)
	{
		// Two frames let the tap be read and the heal applied before anything is asserted.
		Host.Tap(KeyCode.R);
		Host.RunFrames(2);
	}

	[Fact]
	public void HealSpendsMpForAHeartHitsTakeHeartsAndTheLastEndsTheGame()
	{
		PlayerPrefs.SetInt("coracao", 1);
		PlayerPrefs.SetInt("mp", 25);
		PlayerScene s = PlayerScene.Build();
		// recuperaHP is pointed at the Game, whose MP it spends.
		Host.Layout(() => s.Main.AddComponent<recuperaHP>().main_s = s.Game);
		Host.RunSeconds(1.5f);
		Assert.Equal(1, s.P.getLife_f());
		Assert.False(s.P.lifesGr_v[1].activeSelf);

		// The heal key spends the difficulty's price (20 MP) for a heart; then MP runs short.
		Heal(s);
		// 25 - 20 = 5 MP left. Life goes from 1 to 2, so the second heart icon shows.
		Assert.Equal(5, s.Game.getMp_f());
		Assert.Equal(2, s.P.getLife_f());
		Assert.True(s.P.lifesGr_v[1].activeSelf);
		// With 5 MP, below the price of 20, life stays at 2 and the MP counter plays its
		// "semMpSuficiente" state.
		Heal(s);
		Assert.Equal(2, s.P.getLife_f());
		Assert.Equal("semMpSuficiente", GameObject.FindWithTag("mpCounterPiscaSemMp").GetComponent<Animator>().CurrentState);

		// An enemy hit takes a heart and makes the player immune for a while.
		GameObject biter = Biter(s);
		Host.RunFrames(3);
		Assert.Equal(1, s.P.getLife_f());
		Assert.False(s.P.lifesGr_v[1].activeSelf);
		Assert.True(s.Pc.immuneDano_v);
		// Putting the biter back on the player during immunity must not cost another heart.
		biter.transform.position = s.Player.transform.position;
		Host.RunFrames(3);
		Assert.Equal(1, s.P.getLife_f());
		Host.RunSeconds(1.6f);
		Assert.False(s.Pc.immuneDano_v);

		// With no hearts left the game is over.
		biter.transform.position = s.Player.transform.position;
		Host.RunFrames(3);
		Assert.Equal(0, s.P.getLife_f());
		Assert.True(s.Game.getScreeRedActive_f());
		Host.RunSeconds(1f);
		Assert.True(s.Game.getGameOver_f().activeSelf);
		Assert.Equal(0f, Time.timeScale);
		NoErrors();
	}
}

public class J13HeartsRulesTest : EngineTest
{
	[Fact]
	public void FirstPlayOpensTheSkillsMenuOnce()
	{
		PlayerScene s = PlayerScene.Build(false);
		// At 2 s the menu is still shut. By 3 s the "primeiroMenuGamePlay" pref is 1, the menu is
		// open and time is paused.
		Host.RunSeconds(2f);
		Assert.False(s.Game.updateSkills_v.activeSelf);
		Host.RunSeconds(1f);
		Assert.Equal(1, PlayerPrefs.GetInt("primeiroMenuGamePlay"));
		Assert.True(s.Game.updateSkills_v.activeSelf);
		Assert.Equal(0f, Time.timeScale);
		NoErrors();
	}

	[Fact]
	public void BonusHeartAbsorbsAHitAndHealAtFullLifeCostsNothing()
	{
		PlayerPrefs.SetInt("coracao", 1);
		PlayerPrefs.SetInt("child", 1);
		PlayerPrefs.SetInt("resistencia", 1);
		PlayerScene s = PlayerScene.Build();
		Host.RunSeconds(1.5f);
		// With "coracao", "child" and "resistencia" at 1, a bonus heart is shown. The hit removes
		// it, while life stays 1 and the child count drops to 0.
		Assert.True(s.P.lifesPluss_v[0].activeSelf);
		J13HeartsTest.Biter(s);
		Host.RunFrames(3);
		Assert.True(s.Pc.immuneDano_v);
		Assert.Equal(1, s.P.getLife_f());
		Assert.False(s.P.lifesPluss_v[0].activeSelf);
		Assert.Equal(0, mainData.getChildNum_f());

		// The second scene sets only "mp". It starts at 6 lives, full, so the heal spends nothing.
		Host.Reset();
		PlayerPrefs.SetInt("mp", 25);
		s = PlayerScene.Build();
		Host.Layout(() => s.Main.AddComponent<recuperaHP>().main_s = s.Game);
		Host.RunSeconds(1.5f);
		Assert.Equal(6, s.P.getLife_f());
		Host.Tap(KeyCode.R);
		Host.RunFrames(2);
		Assert.Equal(25, s.Game.getMp_f());
		Assert.Equal(6, s.P.getLife_f());
		NoErrors();
	}
}

public class J13ImmuneHitTest : EngineTest
{
	[Fact]
	public void AnImmunePartOnlySparksWhenHit()
	{
		PlayerScene s = PlayerScene.Landing();
		s.Anim.SendMessage("amortece");
		Host.Layout(() =>
		{
			GameObject shell = new GameObject("shell");
			shell.transform.position = new Vector3(1.2f, 5.9f, 0);
			shell.AddComponent<BoxCollider>();
			immuneHit i = shell.AddComponent<immuneHit>();
			i.hitEffect_v = Host.MakePrefab(new GameObject("spark"));
			i.audioHit_v = Scenes.SoundPrefab("clank", 0.2f);
		});
		Host.RunFrames(2);
		Host.Tap(KeyCode.Z);
		Host.RunFrames(2);
		// These messages start the attack clip and arm its collider, as the animation events
		// would.
		s.Anim.SendMessage("startAnimate", 0);
		s.Anim.SendMessage("enableCollider", "start");
		Host.RunFrames(2);
		Assert.NotNull(GameObject.Find("spark(Clone)"));
		Assert.True(GameObject.Find("clank(Clone)").GetComponent<AudioSource>().isPlaying);
		// The shell spawns its spark and sound, but the controller does not register a hit.
		Assert.False(s.Pc.hit_v);
		NoErrors();
	}
}
