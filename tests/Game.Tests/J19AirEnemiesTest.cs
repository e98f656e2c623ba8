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

	// An air enemy of the universal kind: universalEnemieAir holds its point, sorteiaPosicaoAirEnemie
	// its entry, levaHitAir its life; the spikes' hitPlayer hands counters on to levaHitAir.
	internal static levaHitAir Universal(string realName, int num)
	{
		GameObject e = Air(realName, num);
		e.transform.position = new Vector3(0, 8.5f, 0);
		universalEnemieAir u = e.AddComponent<universalEnemieAir>();
		u.segue_s = e.GetComponent<segue>();
		u.rotationMirror_s = e.GetComponent<rotationMirror>();
		u.forceRegulaDesce_v = u.forceRegulaEntradaDesce_v = 20000;
		u.forceRegulaSobe_v = 10000;
		u.alturaRay_v = 0.5f;
		u.gravidade_v = 0.1f;
		u.minAltura_v = 5;
		u.alturaFlutuaBaixa_v = 7;
		u.alturaFlutuaAlta_v = 8.5f;
		u.anNameStand_v = "fly";
		u.an_v = Stage.Child(e, "an").AddComponent<Animator>();
		sorteiaPosicaoAirEnemie s = e.AddComponent<sorteiaPosicaoAirEnemie>();
		u.sorteiaPosicaoAir_s = s;
		s.uniEnemieAir_s = u;
		s.randomTimeEscolhaPosicao_v = new Vector2(1, 1.5f);
		s.velEscolhendoPosicao_v = 100;
		s.activeScrOnEntrada_v = new MonoBehaviour[0];
		levaHitAir l = e.AddComponent<levaHitAir>();
		l.an_v = u.an_v;
		l.uniEnemieAir_s = u;
		l.sorteiaPosicao_s = s;
		l.dropItem_s = e.GetComponent<dropItem>();
		l.life_v = 8;
		l.forceDanoR = 90000;
		l.anNameHit_v = "hit";
		l.anNameHitSmash_v = "hitSmash";
		l.hitEffect_v = Prefabs("hitEffect", 4);
		l.hitEffectStrong_v = Stage.Prefab("hitEffectStrong");
		Stage.Child(l.hitEffectStrong_v, "an");
		l.effectDeath_v = Stage.Prefab("effectDeath");
		l.audioEnemieDead_v = Scenes.SoundPrefab("enemieDead", 0.2f);
		l.centerPoint_v = Stage.Child(e, "centerP");
		l.targetRotation_v = Stage.Child(e, "geo").transform;
		l.destroyScrOnDead_v = new MonoBehaviour[0];
		l.destroyObjOnDead_v = new GameObject[0];
		GameObject spikes = Stage.Child(e, "colliderEspinhos");
		BoxCollider box = spikes.AddComponent<BoxCollider>();
		box.isTrigger = true;
		box.size = new Vector3(2, 2, 2);
		spikes.AddComponent<hitPlayer>().levaHitAir_s = l;
		s.activeColliderOnEntrada_v = new Collider[] { box };
		return l;
	}

	// levaHitAir with universalEnemieAir: hits do nothing until its entry is done; a counter on its
	// spikes (hitPlayer) wakes it and takes life; then hits on its body do; at 1 it dies, is counted,
	// explodes and drops.
	[Fact]
	public void UniversalEnemyEntersThenCounterAndHitsKillIt()
	{
		Random.InitState(19);
		levaHitAir l = null;
		Host.Layout(() => { Layout(); l = Universal("roundy", 5); });
		Host.RunFrames(2);
		Assert.False(l.enabled);
		sorteiaPosicaoAirEnemie s = l.sorteiaPosicao_s;
		Assert.False(s.activeColliderOnEntrada_v[0].enabled);
		GameObject hit = Stage.Hit("gp_a", l.transform.position);
		Host.RunFrames(2);
		Assert.Equal(8, l.life_v);
		Object.Destroy(hit);
		Host.RunSeconds(4);
		Assert.True(s == null);
		Assert.Equal(9, l.gameObject.layer);
		Assert.InRange(Height(l), 6, 7.5f);
		Assert.True(l.GetComponent<universalEnemieAir>().getMyPoint_f().GetComponent<bateNoTeto>().enabled);

		Stage.Main.enemiesCount_v[5] = 1;
		hit = Stage.Hit("hamerA", l.transform.Find("colliderEspinhos").position);
		Host.RunFrames(1);
		Assert.True(l.enabled);
		Assert.True(l.life_v < 8);
		Object.Destroy(hit);
		for (int life = l.life_v; life > 0; life = l.life_v)
		{
			Host.RunSeconds(0.6f);
			hit = Stage.Hit("gp_b", l.transform.position);
			Host.RunFrames(2);
			Assert.True(l.life_v < life);
			Object.Destroy(hit);
		}
		Assert.Equal("enemieDead", l.tag);
		Assert.Equal(0, Stage.Main.enemiesCount_v[5]);
		Assert.Equal(1, PlayerPrefs.GetInt("roundy"));
		Host.RunSeconds(1.1f);
		Assert.True(l == null);
		Assert.NotNull(GameObject.Find("effectDeath(Clone)"));
		Assert.NotNull(GameObject.Find("mp(Clone)"));
		NoErrors();
	}
}
