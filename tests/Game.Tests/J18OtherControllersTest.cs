using UnityEngine;
using Xunit;

public class J18OtherControllersTest : EngineTest
{
	static enemie_semIA4 SemIA4()
	{
		GameObject e = Stage.Body("enemieA", 1);
		enemie_semIA4 a = e.AddComponent<enemie_semIA4>();
		a.ia1_v = true;
		a.maxLife_v = 4;
		a.vel_v = 600;
		a.velAtack_v = 900;
		a.minDistanceAutoAtack_v = 1;
		a.autoAtackTime_v = 1;
		a.anDano_v = "hit_a";
		a.dropItem_s = e.GetComponent<dropItem>();
		a.centerP_v = e.transform.Find("centerP").gameObject;
		Stage.Child(e, "ps");
		a.gr_v = Stage.Child(e, "gr");
		a.gr_v.AddComponent<Animation>();
		a.an_v = Stage.Child(a.gr_v, "an").AddComponent<Animator>();
		Stage.Child(e, "tumor").SetActive(false);
		GameObject attack = Stage.Child(e, "colliderAttack");
		attack.AddComponent<BoxCollider>().isTrigger = true;
		a.colliderAttack_v = new[] { attack.AddComponent<hitPlayer>() };
		a.hitEffect_v = new[] { Stage.Prefab("hitEffect0"), Stage.Prefab("hitEffect1"), Stage.Prefab("hitEffect2"), Stage.Prefab("hitEffect3") };
		a.hitEffectStrong_v = Stage.Prefab("hitEffectStrong");
		a.hitEffectSmash_v = Stage.Prefab("hitEffectSmash");
		a.effectDeath_v = Stage.Prefab("effectDeath");
		a.effectDestroyTumor_v = Stage.Prefab("effectDestroyTumor");
		return a;
	}

	// enemie_semIA4 (IA1): it leaves its shell, winds up and lunges with its attack collider armed;
	// the player's hits take its life; at 0 it dies and drops its items.
	[Fact]
	public void SemIA4SeesMovesAttacksAndDies()
	{
		Random.InitState(18);
		enemie_semIA4 a = null;
		Host.Layout(() => { Stage.Layout(); a = SemIA4(); });
		Host.RunSeconds(6.1f);
		Assert.True(a.transform.Find("tumor").gameObject.activeSelf);
		Assert.Equal("enemie", a.tag);
		a.destroyTumorEvent_f(); // the shell clip's event
		Vector3 start = a.transform.position;
		for (int i = 0; i < 1000 && !a.attacking_v; i++) Host.RunFrames(1);
		Host.RunFrames(1);
		Assert.True(a.attacking_v);
		Assert.Equal("antiAtack", a.an_v.CurrentState);
		a.an_v.Play("atack"); // the controller's move from the wind-up into the lunge
		Host.RunSeconds(0.5f);
		Assert.True(a.colliderAttack_v[0].collider.enabled);
		Assert.NotEqual(start, a.transform.position);
		a.attacking_v = false;
		a.an_v.Play("stand");
		Host.RunFrames(2);

		for (int life = a.life_v; life > 0; life = a.life_v)
		{
			GameObject hit = Stage.Hit("gp_a", a.transform.position);
			Host.RunFrames(2);
			Assert.True(a.life_v < life);
			Object.Destroy(hit);
			a.endDanoEvent_f(); // the hit clip's event
			Host.RunSeconds(0.5f);
		}
		Assert.True(a.morre_v);
		Host.RunSeconds(1);
		Assert.True(a == null);
		Assert.NotNull(GameObject.Find("mp(Clone)"));
		NoErrors();
	}
}
