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
	// A shell enemy: comumIA drives it, levaHit2 takes its hits, anUniversal and grEnemieShell relay
	// its clips' events.
	internal static levaHit2 Shell()
	{
		GameObject e = Stage.Body("enemieShell", 3);
		levaHit2 l = e.AddComponent<levaHit2>();
		comumIA ia = e.AddComponent<comumIA>();
		l.targetThis_v = e;
		l.maxLife_v = 4;
		l.distanceMultC1_v = 0.769f;
		l.gravidade_s = e.GetComponent<gravidade>();
		l.dropItem_s = e.GetComponent<dropItem>();
		l.centerP_v = e.transform.Find("centerP").gameObject;
		l.comumIA_s = ia;
		l.hitAnName_v = new[] { "hit_a", "hit_b", "hit_c" };
		l.hitAnNameStrong_v = "dead_b2";
		l.hitAnNameSmash_v = "hit_c";
		l.anNameMorreGps_v = "dead_a";
		l.hitEffect_v = new[] { Stage.Prefab("hitEffect0"), Stage.Prefab("hitEffect1"), Stage.Prefab("hitEffect2"), Stage.Prefab("hitEffect3") };
		l.hitEffectStrong_v = Stage.Prefab("hitEffectStrong");
		l.effectDeath_v = Stage.Prefab("effectDeath");
		l.destroyThisOnDead_v = new MonoBehaviour[0];
		l.gr_v = ia.gr_v = Stage.Child(e, "gr");
		l.gr_v.AddComponent<Animation>();
		grEnemieShell gs = l.gr_v.AddComponent<grEnemieShell>();
		gs.IA_s = ia;
		gs.collidersDirection = new Transform[0];
		GameObject an = Stage.Child(l.gr_v, "an");
		l.an_v = ia.an_v = an.AddComponent<Animator>();
		anUniversal au = an.AddComponent<anUniversal>();
		au.levaHit2_s = l;
		au.comumIA_s = ia;
		GameObject attack = Stage.Child(e, "colliderAttack");
		attack.AddComponent<BoxCollider>().isTrigger = true;
		l.colliderAttack_v = new[] { attack.AddComponent<hitPlayer>() };
		ia.levaHit2_s = l;
		ia.probabilidadeAtaque_v = 40;
		ia.velocidadeCorre_v = 6000;
		ia.segundosParado_v = new[] { 1, 2 };
		ia.segundosCorre_v = new[] { 1, 2 };
		ia.segundosAtaque_v = new[] { 1, 2 };
		ia.segundosProtege_v = new[] { 1f, 2f };
		ia.anNomeCorre_v = "run";
		ia.anNomeParado_v = "stand";
		ia.anNomeAtaque_v = "atack";
		ia.disableOnProtege_v = ia.enableOnProtege_v = new Collider[0];
		ia.anNomeBlockThisIA_v = new[] { "hit_a", "hit_a 0" };
		e.tag = "enemie";
		return l;
	}

	// levaHit2 with comumIA: it stands, runs and attacks in turn; the player's hits take its life;
	// at 1 it dies, is counted for the wave and the stats, and drops its items.
	[Fact]
	public void ShellRunsAttacksAndDiesCounted()
	{
		Random.InitState(18);
		levaHit2 l = null;
		Host.Layout(() => { Stage.Layout(); l = Shell(); });
		Stage.Player.GetComponent<playerControll>().player_s = Stage.Player.GetComponent<player>(); // its Start, held off
		comumIA ia = l.comumIA_s;
		bool ran = false, attacked = false;
		for (int i = 0; i < 1000 && !(ran && attacked); i++)
		{
			Vector3 at = l.transform.position;
			Host.RunFrames(1);
			ran |= ia.getCorre_f() && l.an_v.CurrentState == "run" && l.transform.position != at;
			attacked |= ia.getAtaque_f() && l.an_v.CurrentState == "atack";
		}
		Assert.True(ran && attacked);

		Stage.Main.enemiesCount_v[3] = 1;
		for (int life = l.life_v; life > 1; life = l.life_v)
		{
			GameObject hit = Stage.Hit("gp_a", l.transform.position);
			Host.RunFrames(2);
			Assert.True(l.life_v < life);
			Object.Destroy(hit);
			l.an_v.GetComponent<anUniversal>().endAnimate(); // the hit clip's event
			Host.RunSeconds(0.5f);
		}
		Assert.True(l.morre_v);
		Assert.True(ia == null);
		Assert.Equal(0, Stage.Main.enemiesCount_v[3]);
		Assert.Equal(1, PlayerPrefs.GetInt("enemieShell"));
		Host.RunSeconds(1);
		Assert.True(l == null);
		Assert.NotNull(GameObject.Find("mp(Clone)"));
		NoErrors();
	}
	// levaHit2: a smash-immune shell touched by the player in a smash takes no smash kick.
	[Fact]
	public void SmashImmuneShellTakesNoSmashKick()
	{
		Random.InitState(18);
		levaHit2 l = null;
		Host.Layout(() => { Stage.Layout(); l = Shell(); l.immuneSmash_v = true; });
		Stage.Player.GetComponent<playerControll>().player_s = Stage.Player.GetComponent<player>(); // its Start, held off
		Host.RunSeconds(1);
		Stage.Player.GetComponent<playerControll>().smash_v = true;
		Stage.Player.transform.position = l.transform.position;
		Host.RunFrames(5);
		Assert.Equal(4, l.life_v);
		NoErrors();
	}
	// A shell with a cannon: while the player stands in its detection zone it stops, flashes and
	// fires a bubble to the side it faces, then waits before the next shot.
	[Fact]
	public void ShellCannonFiresAtThePlayerInItsZone()
	{
		Random.InitState(18);
		levaHit2 l = null;
		canhaoEnemieShell c = null;
		Host.Layout(() =>
		{
			Stage.Layout();
			l = Shell();
			GameObject canhao = Stage.Child(l.gameObject, "canhao");
			c = canhao.AddComponent<canhaoEnemieShell>();
			c.ia_s = l.comumIA_s;
			l.comumIA_s.canhao_s = c;
			c.geoPisca_v = l.gr_v;
			l.gr_v.AddComponent<MeshRenderer>();
			c.pointFire_v = canhao.transform;
			c.bolhaVerdeDi_v = Stage.Prefab("bolhaVerdeDi");
			c.bolhaVerdeEs_v = Stage.Prefab("bolhaVerdeEs");
			Stage.Zone(l.gameObject, "detecta", 0, new Vector3(6, 2, 1)).GetComponent<collidersEnemies>().canhaoEnemieShell_v = c;
		});
		Host.RunFrames(2);
		Assert.Null(GameObject.Find("bolhaVerdeDi(Clone)") ?? GameObject.Find("bolhaVerdeEs(Clone)"));
		Stage.Player.transform.position = l.transform.position;
		Host.RunFrames(2);
		Assert.True(c.getAttacking_f() && l.comumIA_s.getParado_f());
		Assert.NotNull(l.gr_v.GetComponent<piscaColorInstantaneo>());
		Host.RunSeconds(1);
		string side = l.comumIA_s.getDirecao_f() ? "bolhaVerdeDi(Clone)" : "bolhaVerdeEs(Clone)";
		Assert.Single(System.Array.FindAll(Object.FindObjectsOfType<Transform>(), t => t.name == side));
		Assert.Null(l.gr_v.GetComponent<piscaColorInstantaneo>());
		Host.RunSeconds(1.9f);
		Assert.Single(System.Array.FindAll(Object.FindObjectsOfType<Transform>(), t => t.name == side));
		Stage.Player.transform.position = new Vector3(0, 30, 0);
		Host.RunFrames(2);
		Assert.False(c.getAttacking_f());
		NoErrors();
	}
	// The core's spiked roller (iaRollyNucleo over levaHit): it arms its colliders after 0.3 s and
	// rises, when any hit takes its life; lowered again, only the special attacks hurt it.
	[Fact]
	public void RollyTakesHitsOnlyWhileRaised()
	{
		levaHit l = null;
		iaRollyNucleo r = null;
		Host.Layout(() =>
		{
			Stage.Layout();
			l = J18GroundEnemiesTest.LevaHit("rolly", 4);
			GameObject e = l.gameObject;
			l.an_v = Stage.Child(e, "an").AddComponent<Animator>();
			l.enabled = false;
			r = e.AddComponent<iaRollyNucleo>();
			r.ant_v = l.an_v;
			r.levaHit_s = l;
			r.timeRoloEspinhos_v = 3;
			r.collider1_v = Stage.Child(e, "espinho1");
			r.collider2_v = Stage.Child(e, "espinho2");
			r.collider1_v.SetActive(false);
			r.collider2_v.SetActive(false);
		});
		Stage.Player.GetComponent<playerControll>().player_s = Stage.Player.GetComponent<player>();
		System.Action hit = () =>
		{
			GameObject h = Stage.Hit("gp_a", l.transform.position);
			Host.RunFrames(2);
			Object.Destroy(h);
			Host.RunSeconds(0.5f);
		};
		Host.RunSeconds(0.4f);
		Assert.True(l.enabled && r.collider1_v.activeSelf && r.collider2_v.activeSelf);
		Assert.Equal("levantaRolo", r.ant_v.CurrentState);
		hit();
		Assert.Equal(9, l.life_v);
		Host.RunSeconds(3);
		Assert.Equal("abaixaRolo", r.ant_v.CurrentState);
		hit();
		Assert.Equal(9, l.life_v);
		NoErrors();
	}
}
