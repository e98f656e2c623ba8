using UnityEngine;
using Xunit;

public class J19AirEnemiesTest : EngineTest
{
	// The stage of J18 with a planet of radius 4: air enemies hover between 4.5 and 9 from its
	// centre, the floor and ceiling universalEnemieAir gives their point.
	internal static void Layout()
	{
		Stage.Layout();
		Stage.Planet.GetComponent<SphereCollider>().radius = 4;
		Stage.Player.transform.position = new Vector3(0, 4.5f, 0);
	}

	// An air enemy's body: it follows its point (segue) and copies its rotation, high above the planet.
	static GameObject Air(string realName, int num)
	{
		GameObject e = new GameObject(realName);
		e.tag = "enemie";
		e.transform.position = new Vector3(0, 12, 0);
		e.AddComponent<Rigidbody>();
		e.AddComponent<SphereCollider>();
		e.AddComponent<myNum>().myNum_v = num;
		e.AddComponent<tags>().tags_v = new[] { "Fixo" };
		e.AddComponent<enemieRealName>().name_v = realName;
		dropItem drop = e.AddComponent<dropItem>();
		drop.mp_v = Stage.Prefab("mp");
		drop.pp_v = Stage.Prefab("pp");
		segue s = e.AddComponent<segue>();
		s.tagNameTarget_v = "";
		s.cordenadasEnablex_v = s.cordenadasEnabley_v = true;
		s.sensibilityx_v = s.sensibilityy_v = 10;
		e.AddComponent<rotationMirror>().tagTarget_v = "";
		return e;
	}

	static GameObject[] Prefabs(string name, int n)
	{
		GameObject[] r = new GameObject[n];
		for (int i = 0; i < n; i++) r[i] = Stage.Prefab(name + i);
		return r;
	}

	internal static enemieAir_b EnemieB()
	{
		GameObject e = Air("enemieB", 3);
		enemieAir_b b = e.AddComponent<enemieAir_b>();
		b.ia1_v = true;
		b.maxLife_v = 4;
		b.vel_v = 5000;
		b.velEscolhendoPosicao_v = 100;
		b.gravidade_v = 0.1f;
		b.altura_v = 0.5f;
		b.minAltura_v = 6.5f;
		b.alturaFlutuaBaixa_v = 7.5f;
		b.alturaFlutuaAlta_v = 12;
		b.dropItem_s = e.GetComponent<dropItem>();
		b.segue_s = e.GetComponent<segue>();
		b.rotationMirror_s = e.GetComponent<rotationMirror>();
		b.centerPoint_v = Stage.Child(e, "centerP");
		b.targetRotation_v = Stage.Child(e, "geo").transform;
		b.gr_v = Stage.Child(e, "gr");
		b.gr_v.AddComponent<Animation>();
		GameObject an = Stage.Child(b.gr_v, "an");
		b.an_v = an.AddComponent<Animator>();
		an.AddComponent<anEnemieAir_b>().enemie_s = b;
		b.hitEffect_v = Prefabs("hitEffect", 5);
		b.hitEffectStrong_v = Stage.Prefab("hitEffectStrong");
		b.effectDeath_v = Stage.Prefab("effectDeath");
		b.atackEnemieBEffect_v = Stage.Prefab("atackEffect");
		b.scrEnableOnEntradaFeita_v = new MonoBehaviour[0];
		return b;
	}

	static float Height(Component c) { return c.transform.position.magnitude; }

	// enemieAir_b (IA1): it comes down to its hover height, runs around the planet and attacks;
	// the player's hits take its life; at 0 it dies, is counted, explodes and drops; one that
	// stays past its time (enemieExit) climbs away and is gone.
	[Fact]
	public void AirEnemyEntersHoversAttacksDiesAndOneLeaves()
	{
		Random.InitState(19);
		enemieAir_b b = null, late = null;
		Host.Layout(() =>
		{
			Layout();
			b = EnemieB();
			late = EnemieB();
			enemieExit exit = late.gameObject.AddComponent<enemieExit>();
			exit.enemieAir_s = late;
			exit.seconds_v = 40;
		});
		Host.RunSeconds(11);
		Assert.True(b.entrataFeita_v);
		Assert.InRange(Height(b), 6.5f, 8.5f);
		Vector3 start = b.transform.position;
		for (int i = 0; i < 1500 && b.an_v.CurrentState != "atack"; i++) Host.RunFrames(1);
		Assert.Equal("atack", b.an_v.CurrentState);
		Assert.True(b.atack_v);
		Assert.True(Vector3.Distance(start, b.transform.position) > 1);
		Assert.InRange(Height(b), 6.5f, 8.5f);
		b.an_v.GetComponent<anEnemieAir_b>().atack(); // the attack clip's event
		Assert.NotNull(GameObject.Find("atackEffect(Clone)"));
		b.an_v.Play("fly");

		Stage.Main.enemiesCount_v[3] = 1;
		for (int life = b.life_v; life > 0; life = b.life_v)
		{
			GameObject hit = Stage.Hit("gp_a", b.transform.position);
			Host.RunFrames(2);
			Assert.True(b.life_v < life);
			Object.Destroy(hit);
			b.an_v.GetComponent<anEnemieAir_b>().endAnimate(); // the hit clip's event
			Host.RunSeconds(0.5f);
		}
		Assert.True(b.getMorre_f());
		Assert.Equal(0, Stage.Main.enemiesCount_v[3]);
		Assert.Equal(1, PlayerPrefs.GetInt("enemieB"));
		Host.RunSeconds(1.5f);
		Assert.True(b == null);
		Assert.NotNull(GameObject.Find("effectDeath(Clone)"));
		Assert.NotNull(GameObject.Find("mp(Clone)"));

		Assert.False(late.GetComponent<enemieExit>().getExit_f());
		Assert.InRange(Height(late), 6.5f, 8.5f);
		Host.RunSeconds(40.5f - Time.time);
		Assert.True(late.GetComponent<enemieExit>().getExit_f());
		Host.RunSeconds(3);
		Assert.True(Height(late) > 9);
		Host.RunSeconds(5.5f);
		Assert.True(late == null);
		NoErrors();
	}
}
