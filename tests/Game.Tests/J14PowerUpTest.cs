using UnityEngine;
using Xunit;

public class J14PowerUpTest : EngineTest
{
	// A power crystal laid out where the player stands.
	public static GameObject Crystal(PlayerScene s)
	{
		GameObject g = null;
		Host.Layout(() =>
		{
			g = new GameObject("cromo");
			g.tag = "cromo";
			g.transform.position = s.Player.transform.position;
			g.AddComponent<powerUp>().minDistanceOnCollider_v = 1;
		});
		return g;
	}

	// Touches a crystal and plays the pickup clip to its end event.
	public static void PickUp(PlayerScene s, string power)
	{
		s.Pc.setPowerUpUnicNum_f(power);
		GameObject crystal = Crystal(s);
		Host.RunFrames(2);
		Assert.True(crystal == null);
		Assert.False(s.Pc.enabled);
		Assert.Equal("getPower", s.Anim.CurrentState);
		s.Anim.SendMessage("endGetPower_f");
		Host.RunFrames(1);
		Assert.True(s.Pc.enabled);
		Assert.True(s.Pc.getUsingPower_f());
	}

	[Fact]
	public void CrystalGivesTheHammerWhoseBarDrainsUntilItIsGone()
	{
		PlayerScene s = PlayerScene.Landing();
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
		Assert.True(s.Barr.myValue < s.Barr.getMaxvalue_f() - 40, "bar at " + s.Barr.myValue);
		s.Anim.SendMessage("endAnimate");

		// The bar lasts the power-up time (2 s here); then the hammer is gone.
		Host.RunSeconds(1.2f);
		Assert.False(s.BarBase.activeSelf);
		Assert.False(s.Hamer.activeSelf);
		Assert.False(s.Pc.getUsingPower_f());
		Assert.Equal("gp_a", s.Pc.atacksStatus_gp[0]);
		NoErrors();
	}
}
