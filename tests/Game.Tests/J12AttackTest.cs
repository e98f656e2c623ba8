/*
 * Tests the player's attacks on the PlayerScene against levaHit enemies laid out beside him. Enemy
 * and Bounces are shared helpers, used by both classes and by other test files. Covered here: the
 * ground combo, which goes past its second attack only when swings land; air attacks, which need
 * height; damage values by attack name, tag and target; the held strong strike; bounces off
 * kickJump and kickJump2 zones; the ultra super attack; and a powered dive through an enemy whose
 * collision-ignoring script turns on. Animation events are sent by hand with SendMessage on the
 * animator object, and states are read from the controller and Anim.CurrentState.
 */
using UnityEngine;
using Xunit;

public class J12AttackTest : EngineTest
{
	// An enemy's body that takes hits, laid out beside the player.
	public static levaHit Enemy(string name, Vector3 at, int life)
	{
		levaHit enemy = null;
		Host.Layout(() =>
		{
			GameObject g = new GameObject(name);
			g.transform.position = at;
			g.AddComponent<BoxCollider>();
			enemy = g.AddComponent<levaHit>();
			enemy.life_v = life;
			// The damage and death animation names are left empty, and all five hit-effect slots
			// share one prefab.
			enemy.anDano_v = enemy.animatorDano_v = enemy.nameAnMorre_v = "";
			GameObject spark = Host.MakePrefab(new GameObject("hitEffect"));
			enemy.hitEffect_v = new[] { spark, spark, spark, spark, spark };
		});
		return enemy;
	}

	// The player, dropped at (-2, 10), bounces off what lies below (up faster than vy) into a jump.
	internal static void Bounces(PlayerScene s, float vy)
	{
		// Places the player 2 units left of the axis at height 10, about 10.2 from the planet's
		// centre. It then runs one frame at a time, for at most 20 frames, until the upward
		// velocity exceeds vy. A bounce must leave him above 9 in a state starting with
		// "playerJump".
		s.Player.transform.position = new Vector3(-2, 10, 0);
		bool bounced = false;
		for (int i = 0; i < 20 && !bounced; i++) { Host.RunFrames(1); bounced = s.Player.rigidbody.velocity.y > vy; }
		Assert.True(bounced);
		Assert.True(s.Height > 9f);
		Assert.StartsWith("playerJump", s.Anim.CurrentState);
	}

	[Fact]
	public void AttackHitsForItsDamageHeadBouncesAndUltraRunsTheSuperAttack()
	{
		PlayerScene s = PlayerScene.Landing();
		s.Anim.SendMessage("amortece");
		// The enemy sits at height 5.9, 1.2 units right, about where the hitbox placed one unit
		// right of the landed player reaches.
		levaHit bully = Enemy("Bully", new Vector3(1.2f, 5.9f, 0), 10);
		Host.RunFrames(2);

		// The attack key, released, starts the first ground attack and names the hitbox after it.
		Host.Tap(KeyCode.Z);
		Host.RunFrames(2);
		Assert.Equal("gp_a", s.Pc.atackStatus);
		Assert.Equal("gp_a", s.Anim.CurrentState);
		Assert.Equal("gp_a", s.Hit.name);
		// The swing opens the hitbox, which takes life by the first ground attack's value,
		// damageValue.getValueGP_f(0). Closing and ending the animation clears atackStatus.
		s.Anim.SendMessage("startAnimate", 0);
		s.Anim.SendMessage("enableCollider", "start");
		Host.RunFrames(2);
		Assert.Equal(10 - damageValue.getValueGP_f(0), bully.life_v);
		s.Anim.SendMessage("enableCollider", "end");
		s.Anim.SendMessage("endAnimate");
		Host.RunFrames(2);
		Assert.Equal("", s.Pc.atackStatus);

		// Falling onto an enemy's head bounces the player up.
		GameObject head = null;
		Host.Layout(() =>
		{
			head = new GameObject("head");
			// A trigger head zone 2 units left at height 8 with force 25. The dropped player must
			// rebound faster than 2, then gets 3 s to land.
			head.transform.position = new Vector3(-2, 8, 0);
			head.AddComponent<BoxCollider>().isTrigger = true;
			head.AddComponent<kickJump>().force_v = 25;
		});
		Bounces(s, 2f);
		Object.Destroy(head);
		Host.RunSeconds(3f);
		Assert.True(s.Landed);
		s.Anim.SendMessage("amortece");
		Host.RunFrames(2);

		// The ultra key with a full bar runs the super attack, its clip's events end it.
		Host.Tap(KeyCode.Space);
		Host.RunFrames(2);
		Assert.False(s.Super.superAttacking_v);
		while (!s.Game.getHyperAttackLoaded_f()) s.Game.setPp_f();
		Host.Tap(KeyCode.Space);
		Host.RunFrames(2);
		// The loaded ultra disables the controller, enters "startSuperAttack" and empties the bar.
		Assert.True(s.Super.superAttacking_v);
		Assert.False(s.Pc.enabled);
		Assert.Equal("startSuperAttack", s.Anim.CurrentState);
		Assert.False(s.Game.getHyperAttackLoaded_f());
		// addEnergyAttack switches on the background's paralaxOfSet. 0.6 s after
		// addSuperSmashAttack_f it is off again, and endSuperAttack gives control back.
		s.Anim.SendMessage("addEnergyAttack");
		Assert.True(s.BackEffect.GetComponent<paralaxOfSet>().enabled);
		s.Anim.SendMessage("addSuperSmashAttack_f");
		Host.RunSeconds(0.6f);
		Assert.False(s.BackEffect.GetComponent<paralaxOfSet>().enabled);
		s.Anim.SendMessage("endSuperAttack");
		Host.RunFrames(2);
		Assert.True(s.Pc.enabled);
		Assert.False(s.Super.superAttacking_v);
		NoErrors();
	}
}

public class J12AttackRulesTest : EngineTest
{
	/// <summary>
	/// Taps the attack key and runs two frames.
	/// </summary>
	static void Press(PlayerScene s) { Host.Tap(KeyCode.Z); Host.RunFrames(2); }
	// The clip of the attack playing reaches its swing and then its combo window.
	static void Swing(PlayerScene s, int n) { s.Anim.SendMessage("startAnimate", n); s.Anim.SendMessage("enableCollider", "start"); Host.RunFrames(2); }
	/// <summary>
	/// Closes the hitbox, waits a frame, then opens the combo window, where a buffered press starts
	/// the next attack.
	/// </summary>
	static void Window(PlayerScene s) { s.Anim.SendMessage("enableCollider", "end"); Host.RunFrames(1); s.Anim.SendMessage("noCombo", "start"); }

	[Fact]
	public void UnhitChainRestartsAHitOneAdvancesAndAirAttacksNeedHeight()
	{
		PlayerScene s = PlayerScene.Landing();
		s.Anim.SendMessage("amortece");
		Host.RunFrames(2);
		// With no enemy, a press during gp_a's swing goes on to gp_b at the window. A press during
		// gp_b's unhit swing goes back to gp_a.
		Press(s);
		Swing(s, 0);
		Press(s);
		Assert.Equal("gp_a", s.Anim.CurrentState);
		Window(s);
		Assert.Equal("gp_b", s.Anim.CurrentState);
		Swing(s, 1);
		Press(s);
		Window(s);
		Assert.Equal("gp_a", s.Anim.CurrentState);

		// A swing that lands lets the next press go on to the third attack.
		levaHit bully = J12AttackTest.Enemy("Bully", new Vector3(1.2f, 5.9f, 0), 50);
		Swing(s, 0);
		Assert.True(s.Pc.hit_v);
		Press(s);
		Window(s);
		Assert.Equal("gp_b", s.Anim.CurrentState);
		Swing(s, 1);
		Press(s);
		Window(s);
		Assert.Equal("gp_c", s.Anim.CurrentState);
		Assert.Equal(50 - 1 - 1, bully.life_v);
		s.Anim.SendMessage("endAnimate");
		Object.Destroy(bully.gameObject);

		// In the air the attack key is refused close to the planet and works higher up.
		Host.RunSeconds(0.5f);
		s.Anim.SendMessage("amortece");
		// One frame after the jump the press is refused and atackStatus stays empty. 0.2 s later,
		// higher up, the same press starts "ap_a".
		Host.Tap(KeyCode.UpArrow);
		Host.RunFrames(1);
		Press(s);
		Assert.Equal("", s.Pc.atackStatus);
		Host.RunSeconds(0.2f);
		Press(s);
		Assert.Equal("ap_a", s.Pc.atackStatus);
		Assert.Equal("ap_a", s.Anim.CurrentState);
		NoErrors();
	}

	[Fact]
	public void DamageDependsOnTheAttackNameAndAPerfectHit()
	{
		achievments ach = null;
		Host.Layout(() => ach = new GameObject("mainGamePlay").AddComponent<achievments>());
		// Returns the life left after a hit with the given attack name, collider tag, starting
		// life, pluss flag and enemy name. From 100: "smash" leaves 92 or 76 with pluss,
		// "smashPlussDi" 88, "hamerC_air" 84, "misselEs" 92, "missel" 100, "gp_f2" 88. "gp_a" on a
		// perfectHit leaves 76 against Bruty but returns -1 against Bully, and "drill" on Spiky at
		// life 1 returns -3.
		System.Func<string, string, int, bool, string, int> hit = (n, tag, life, pluss, who) => damageValue.damageValue_f(n, tag, life, pluss, who, ach);
		Assert.Equal(100 - 8, hit("smash", "hit", 100, false, "Bully"));
		Assert.Equal(100 - 24, hit("smash", "hit", 100, true, "Bully"));
		Assert.Equal(100 - 12, hit("smashPlussDi", "hit", 100, false, "Bully"));
		Assert.Equal(100 - 16, hit("hamerC_air", "hit", 100, false, "Bully"));
		Assert.Equal(100 - 8, hit("misselEs", "missel", 100, false, "Bully"));
		Assert.Equal(100, hit("missel", "missel", 100, false, "Bully"));
		Assert.Equal(100 - 12, hit("gp_f2", "hit", 100, false, "Bully"));
		Assert.Equal(100 - 24, hit("gp_a", "perfectHit", 100, false, "Bruty"));
		Assert.Equal(-1, hit("gp_a", "perfectHit", 100, false, "Bully"));
		Assert.Equal(-3, hit("drill", "hit", 1, false, "Spiky"));
		NoErrors();
	}

	[Fact]
	public void HeldAttackWindsUpAndThrowsTheStrongStrike()
	{
		// "strong" is saved as 1 before the scene is built. Holding Z for 0.3 s reaches
		// "antStrong" with strong_v set.
		PlayerPrefs.SetInt("strong", 1);
		PlayerScene s = PlayerScene.Landing();
		s.Anim.SendMessage("amortece");
		levaHit bully = J12AttackTest.Enemy("Bully", new Vector3(1.2f, 5.9f, 0), 50);
		Host.RunFrames(2);
		Host.Press(KeyCode.Z);
		Host.RunSeconds(0.3f);
		Assert.Equal("antStrong", s.Anim.CurrentState);
		Assert.True(s.Pc.strong_v);
		s.Anim.SendMessage("enableStrong");
		// Released after enableStrong, the strike enters "strong 0" with atackStatus empty. Its
		// collider named "strong" takes 6, 50 to 44, and endStrong clears strong_v and atacando_v.
		Host.Release(KeyCode.Z);
		Host.RunFrames(2);
		Assert.Equal("strong 0", s.Anim.CurrentState);
		Assert.Equal("", s.Pc.atackStatus);
		s.Anim.SendMessage("setColliderName", "strong");
		s.Anim.SendMessage("enableCollider", "start");
		Host.RunFrames(2);
		Assert.Equal(50 - 6, bully.life_v);
		s.Anim.SendMessage("enableCollider", "end");
		s.Anim.SendMessage("endStrong");
		Host.RunFrames(2);
		Assert.False(s.Pc.strong_v);
		Assert.False(s.Pc.atacando_v);
		NoErrors();
	}

	[Fact]
	public void FallingOntoAnAirEnemysHeadZoneBouncesThePlayer()
	{
		PlayerScene s = PlayerScene.Landing();
		s.Anim.SendMessage("amortece");
		Host.Layout(() =>
		{
			GameObject goldy = new GameObject("Goldy");
			goldy.transform.position = new Vector3(-2, 8.6f, 0);
			GameObject zone = new GameObject("kickJump");
			zone.transform.parent = goldy.transform;
			// The zone sits 0.6 below Goldy, at world height 8, 2 units left. kickJump2's
			// forceSaltar_v is 35, and the dropped player must rebound faster than 5.
			zone.transform.localPosition = new Vector3(0, -0.6f, 0);
			zone.AddComponent<BoxCollider>().isTrigger = true;
			zone.AddComponent<kickJump2>().forceSaltar_v = 35;
		});
		J12AttackTest.Bounces(s, 5f);
		NoErrors();
	}

	// A ground enemy whose body ignores the player during the powered dive (its OnEnable switches
	// the ignoring script on): the dive goes through it to the planet, where a plain body would
	// take the smash and hold the player on its head.
	[Fact]
	public void PoweredDiveGoesThroughAnEnemyThatIgnoresIt()
	{
		// Smash level 2, 0.3 s into a jump. The shell is placed at height 6, under the player, and
		// its ignoring script starts disabled.
		PlayerScene s = PlayerScene.Jumping(2);
		levaHit2 shell = null;
		Host.Layout(() =>
		{
			shell = J18OtherControllersTest.Shell();
			shell.transform.position = new Vector3(0, 6, 0);
			ignoreCollisionDiveSmashPlayer ignore = shell.gameObject.AddComponent<ignoreCollisionDiveSmashPlayer>();
			ignore.targetPlayer_v = "Player";
			ignore.enabled = false;
			shell.gameObject.AddComponent<onEnableActiveIgnoReCollisionDiveSmash>().scr_v = ignore;
		});
		// UpArrow is held through startSmash, which at this level enters "smashCharge", and for 10
		// more frames. After release the player must land within 20 frames with
		// getDiveSmashPluss_f set, in "ladingSmash", and the shell's life_v must read 4.
		Host.Press(KeyCode.UpArrow);
		Host.RunSeconds(0.5f);
		s.Anim.SendMessage("startSmash");
		Assert.Equal("smashCharge", s.Anim.CurrentState);
		Host.RunFrames(10);
		Host.Release(KeyCode.UpArrow);
		for (int i = 0; i < 20 && !s.Landed; i++) Host.RunFrames(1);
		Assert.True(s.Pc.getDiveSmashPluss_f());
		Assert.Equal("ladingSmash", s.Anim.CurrentState);
		Assert.Equal(4, shell.life_v);
		NoErrors();
	}
}
