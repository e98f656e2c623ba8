/*
 * Tests power-up crystals on a landed player. Crystal places a powerUp object on the player.
 * PickUp picks the power, touches the crystal, checks that it vanishes and that the controller is
 * paused in "getPower", then sends the clip's end event and checks the power is active. The rules
 * test chains PickUp for the tornado, missile and drill, waiting for each timed power to lapse
 * before the next, since PickUp asserts the power is active again. A "lifePoint"-tagged crystal
 * then adds a heart.
 */
using UnityEngine;
using Xunit;

public class J14PowerUpTest : EngineTest
{
	// A power crystal laid out where the player stands.
	public static GameObject Crystal(PlayerScene s, string tag = "cromo")
	{
		GameObject g = null;
		Host.Layout(() =>
		{
			g = new GameObject("cromo");
			g.tag = tag;
			g.transform.position = s.Player.transform.position;
			g.AddComponent<powerUp>().minDistanceOnCollider_v = 1;
		});
		return g;
	}

	// Touches a crystal and plays the pickup clip to its end event.
	internal static void PickUp(PlayerScene s, string power)
	{
		// The power has to be chosen before the touch, because the pickup happens within the next
		// two frames.
		s.Pc.setPowerUpUnicNum_f(power);
		GameObject crystal = Crystal(s);
		Host.RunFrames(2);
		// Unity's overloaded == reports a destroyed object as null, which Assert.Null would not
		// see.
		Assert.True(crystal == null);
		Assert.False(s.Pc.enabled);
		Assert.Equal("getPower", s.Anim.CurrentState);
		// Only after this end event is the controller enabled again with the power in use.
		s.Anim.SendMessage("endGetPower_f");
		Host.RunFrames(1);
		Assert.True(s.Pc.enabled);
		Assert.True(s.Pc.getUsingPower_f());
	}

	[Fact]
	public void CrystalGivesTheHammerWhoseBarDrainsUntilItIsGone()
	{
		PlayerScene s = PlayerScene.Landing();
		// "amortece" ends the landing, so the player can take the crystal.
		s.Anim.SendMessage("amortece");
		Host.RunFrames(2);
		PickUp(s, "hamer");
		Assert.True(s.Hamer.activeSelf);
		Assert.True(s.BarBase.activeSelf);

		Host.RunSeconds(1.2f);
		Host.Tap(KeyCode.Z);
		Host.RunFrames(2);
		Assert.Equal("hamerA", s.Pc.atackStatus);
		Assert.Equal("hamerA", s.P.hamerAn_v.CurrentState);
		// The bar has drained more than 40 below its maximum after about 1.2 s, and the message
		// shows its value.
		Assert.True(s.Barr.myValue < s.Barr.getMaxvalue_f() - 40, "bar at " + s.Barr.myValue);
		s.Anim.SendMessage("endAnimate");

		// The bar lasts the power-up time (2 s here); then the hammer is gone.
		Host.RunSeconds(1.2f);
		Assert.False(s.BarBase.activeSelf);
		Assert.False(s.Hamer.activeSelf);
		Assert.False(s.Pc.getUsingPower_f());
		// With the hammer gone, attack slot 0 is back to "gp_a".
		Assert.Equal("gp_a", s.Pc.atacksStatus_gp[0]);
		NoErrors();
	}
}

public class J14PowerUpRulesTest : EngineTest
{
	[Fact]
	public void TornadoMissileAndDrillShowTheirObjects()
	{
		PlayerScene s = PlayerScene.Landing();
		s.Anim.SendMessage("amortece");
		Host.RunFrames(2);

		// The tornado: the attack key throws one ahead of the player.
		J14PowerUpTest.PickUp(s, "tornado");
		Host.Tap(KeyCode.Z);
		Host.RunFrames(2);
		Assert.Equal("gpTornado", s.Anim.CurrentState);
		GameObject tornado = GameObject.Find("tornado(Clone)");
		Assert.NotNull(tornado);
		float x0 = tornado.transform.position.x;
		Host.RunSeconds(0.3f);
		// The tornado covers more than 1 unit in +x within 0.3 s.
		Assert.True(tornado.transform.position.x > x0 + 1, "tornado at " + tornado.transform.position);
		// The tornado's target carries a dono component that names the player as owner.
		Assert.Same(s.Player, tornado.GetComponent<apontGameObject>().target_v.GetComponent<dono>().getDono_f());
		// 2.5 s lets the tornado expire before the next PickUp.
		Host.RunSeconds(2.5f);
		Assert.False(s.Pc.getUsingPower_f());

		// The rocket launcher: the attack key fires a missile.
		J14PowerUpTest.PickUp(s, "missel");
		Assert.True(s.P.powerUps_v[1].activeSelf);
		// While active, the launcher is taken out of the hierarchy, with no parent.
		Assert.Null(s.P.powerUps_v[1].transform.parent);
		Host.Tap(KeyCode.Z);
		Host.RunFrames(2);
		GameObject missel = GameObject.Find("misselDi(Clone)");
		Assert.NotNull(missel);
		Assert.Same(s.Player, missel.GetComponent<dono>().getDono_f());
		Host.RunSeconds(2.5f);
		Assert.False(s.P.powerUps_v[1].activeSelf);

		// The drill: held, it shows the drill and drives the player on; released, it shrinks away.
		J14PowerUpTest.PickUp(s, "drill");
		// Press holds the key across frames, unlike Tap. The drill runs only while the key is
		// held.
		Host.Press(KeyCode.Z);
		Host.RunSeconds(0.3f);
		Assert.True(s.Broca.activeSelf);
		Assert.True(s.Pc.getDrilling_f());
		Assert.True(s.Player.rigidbody.velocity.magnitude > 1);
		Host.Release(KeyCode.Z);
		Host.RunSeconds(0.5f);
		Assert.False(s.Pc.getDrilling_f());
		Assert.Equal("drillPunchEnd", s.Anim.CurrentState);
		Assert.False(s.Broca.activeSelf);
		NoErrors();
	}

	[Fact]
	public void AsteroidIsLeftFreeAndAHeartCrystalHeals()
	{
		// Two hearts at the start, so the heart crystal lifts life to 3 and lights slot 2.
		PlayerPrefs.SetInt("coracao", 2);
		PlayerScene s = PlayerScene.Landing();
		s.Anim.SendMessage("amortece");
		Host.RunFrames(2);
		// The reference is taken before pickup so its active state and parent can be checked
		// afterwards.
		GameObject asteroid = s.P.powerUps_v[4];
		J14PowerUpTest.PickUp(s, "asteroid");
		Assert.True(asteroid.activeSelf);
		Assert.Null(asteroid.transform.parent);
		Assert.True(s.Pc.enableSmash_v && s.Pc.enableStrong_v);
		Host.RunSeconds(2.5f);
		Assert.False(asteroid.activeSelf);
		Assert.False(s.Pc.getUsingPower_f());

		GameObject heart = J14PowerUpTest.Crystal(s, "lifePoint");
		Host.RunFrames(2);
		Assert.True(heart == null);
		Assert.Equal(3, s.P.getLife_f());
		Assert.True(s.P.lifesGr_v[2].activeSelf);
		NoErrors();
	}
}
