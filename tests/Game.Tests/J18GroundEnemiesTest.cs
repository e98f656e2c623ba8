using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The objects a gameplay scene holds around its enemies, as the scene's inspector sets them.</summary>
public static class Stage
{
	public static GameObject Player, Planet;
	public static mainGamePlay Main;

	static GameObject Tagged(string name, string tag)
	{
		GameObject g = new GameObject(name);
		g.tag = tag;
		return g;
	}

	public static GameObject Prefab(string name)
	{
		return Host.MakePrefab(new GameObject(name));
	}

	// Camera, data, the planet (radius 10 at the origin), the player on top and the mainGamePlay
	// object with its wave controllers; the gameplay loop itself (mainGamePlay, player) is off.
	public static void Layout()
	{
		mainData.setDifficulty_f(0);
		mainData.setMode_f(1);
		Scenes.Camera();
		Tagged("smashCamera", "smashCamera").AddComponent<Animation>();
		Tagged("fade", "fade").AddComponent<Image>();
		GameObject data = Scenes.Data();
		data.GetComponent<mainData>().upgradesNames_v = new string[0];
		data.GetComponent<mainData>().upgradesComprados_v = new bool[0];
		GameObject txt = new GameObject("txtMpCount");
		txt.AddComponent<Text>();
		txt.AddComponent<Animator>();

		Planet = Tagged("planeta", "planeta");
		Planet.layer = 10;
		Planet.AddComponent<SphereCollider>().radius = 10;

		Player = Tagged("player", "Player");
		Player.transform.position = new Vector3(0, 10.5f, 0);
		Player.AddComponent<Rigidbody>().isKinematic = true;
		Player.AddComponent<CapsuleCollider>();
		GameObject malha = new GameObject("malha");
		new GameObject("VisualsGeo_grp").transform.parent = malha.transform;
		malha.transform.parent = Player.transform;
		playerControll pc = Player.AddComponent<playerControll>();
		pc.malhaGeoPlayer_v = malha;
		pc.enabled = false;
		player pl = Player.AddComponent<player>();
		pl.mainData_s = data.GetComponent<mainData>();
		pl.audioEnemieDead_v = Scenes.SoundPrefab("enemieDead", 0.2f);
		pl.audioImpactA_v = Scenes.SoundPrefab("impact", 0.2f);
		pl.audioHit_v = new[] { Scenes.SoundPrefab("hit0", 0.2f), Scenes.SoundPrefab("hit1", 0.2f), Scenes.SoundPrefab("hit2", 0.2f) };
		pl.enabled = false;

		GameObject main = Tagged("mainGamePlay", "mainGamePlay");
		Main = main.AddComponent<mainGamePlay>();
		main.AddComponent<achievments>();
		Main.mainData_s = data.GetComponent<mainData>();
		Main.instrucoes_v = new GameObject("instrucoes").AddComponent<SpriteRenderer>();
		Main.maxEnemies_v = new int[30];
		Main.enemiesCount_v = new int[30];
		Main.enemies_v = new GameObject[30];
		Main.enabled = false;
		waveCounterBarr barr = Tagged("xpowerFill", "xpowerFill").AddComponent<waveCounterBarr>();
		barr.main_s = Main;
		barr.enabled = false;
		Tagged("mainBackGround", "mainBackGround").AddComponent<backGroundTranslate>().enabled = false;
		new GameObject("countWave").AddComponent<countTime>().enabled = false;
		Main.waveC_s = new waveControll[3];
		for (int i = 0; i < 3; i++)
		{
			GameObject w = new GameObject("wave" + i);
			Main.waveC_s[i] = w.AddComponent<waveControll>();
			Main.waveC_s[i].maxMpWave_v = new int[30];
			Main.waveC_s[i].enabled = false;
			w.SetActive(false);
		}
	}

	// What each enemy prefab holds besides its controller: body, gravity, number, drops, real name.
	public static GameObject Body(string realName, int num)
	{
		GameObject e = new GameObject(realName);
		e.transform.position = new Vector3(3, 10.4f, 0);
		e.AddComponent<Rigidbody>();
		e.AddComponent<CapsuleCollider>();
		e.AddComponent<gravidade>();
		e.AddComponent<myNum>().myNum_v = num;
		e.AddComponent<tags>().tags_v = new[] { "Fixo" };
		e.AddComponent<enemieRealName>().name_v = realName;
		dropItem drop = e.AddComponent<dropItem>();
		drop.mp_v = Prefab("mp");
		drop.pp_v = Prefab("pp");
		drop.numPorcentPP_v = 100;
		Child(e, "centerP");
		return e;
	}

	public static GameObject Child(GameObject parent, string name)
	{
		GameObject c = new GameObject(name);
		c.transform.parent = parent.transform;
		c.transform.localPosition = Vector3.zero;
		return c;
	}

	// An enemy's detection zone: a trigger box of the given size at x on it, seen by collidersEnemies.
	public static GameObject Zone(GameObject on, string name, float x, Vector3 size)
	{
		GameObject z = Child(on, name);
		z.transform.localPosition = new Vector3(x, 0, 0);
		z.AddComponent<BoxCollider>().size = size;
		z.GetComponent<BoxCollider>().isTrigger = true;
		z.AddComponent<collidersEnemies>();
		return z;
	}

	// A player attack's hitbox, named after the attack as playerControll names it, tagged "hit".
	public static GameObject Hit(string attack, Vector3 at)
	{
		GameObject h = new GameObject(attack);
		h.tag = "hit";
		h.transform.parent = Player.transform.Find("malha");
		h.transform.position = at;
		h.AddComponent<BoxCollider>().isTrigger = true;
		h.AddComponent<Rigidbody>().isKinematic = true;
		return h;
	}
}

public class J18GroundEnemiesTest : EngineTest
{
	internal static enemie_a EnemieA()
	{
		GameObject e = Stage.Body("enemieA", 1);
		enemie_a a = e.AddComponent<enemie_a>();
		a.ia1_v = true;
		a.maxLife_v = 4;
		a.vel_v = 600;
		a.velAtack_v = 900;
		a.minDistanceAutoAtack_v = 1;
		a.autoAtackTime_v = 1;
		a.dropItem_s = e.GetComponent<dropItem>();
		a.centerP_v = e.transform.Find("centerP").gameObject;
		a.ps_v = Stage.Child(e, "ps").transform;
		a.gr_v = Stage.Child(e, "gr");
		a.gr_v.AddComponent<Animation>();
		GameObject an = Stage.Child(a.gr_v, "an");
		a.an_v = an.AddComponent<Animator>();
		an.AddComponent<anEnemieA>().enemie_s = a;
		Stage.Child(e, "tumor").SetActive(false);
		GameObject attack = Stage.Child(e, "colliderAttack");
		attack.AddComponent<BoxCollider>().isTrigger = true;
		a.colliderAttack_v = new[] { attack.AddComponent<hitPlayer>() };
		a.destroyOnMorre_v = new GameObject[0];
		a.hitEffect_v = new[] { Stage.Prefab("hitEffect") };
		a.hitEffectStrong_v = Stage.Prefab("hitEffectStrong");
		a.effectDeath_v = Stage.Prefab("effectDeath");
		a.effectDestroyTumor_v = Stage.Prefab("effectDestroyTumor");
		return a;
	}

	// A levaHit enemy on its body: 10 lives, no clip names, six hit effects, a death effect, drops.
	internal static levaHit LevaHit(string realName, int num)
	{
		GameObject e = Stage.Body(realName, num);
		levaHit l = e.AddComponent<levaHit>();
		l.life_v = 10;
		l.nameAnMorre_v = l.anDano_v = "";
		l.hitEffect_v = new GameObject[6];
		for (int i = 0; i < 6; i++) l.hitEffect_v[i] = Stage.Prefab("hitEffect" + i);
		l.effectDead_v = Stage.Prefab("effectDead");
		l.inactiveOnDeath_v = new GameObject[0];
		l.inactiveColliderOnDeath_v = new Collider[0];
		l.dropItem_s = e.GetComponent<dropItem>();
		return l;
	}

	// The pushOnCollider that IA3, IA5 and IA6 enemies switch on when they leave their shell.
	internal static void NoPush(enemie_a a)
	{
		a.noPush_s = a.gameObject.AddComponent<pushOnCollider>();
		a.noPush_s.tagPlayer_v = "Player";
		a.noPush_s.minDistance_v = 1;
		a.noPush_s.enemie_s = a;
		a.noPush_s.enabled = false;
	}

	// The bully's guard and its falling-attack collider (IA6, IA8).
	internal static void Caida(enemie_a a)
	{
		a.blockSmashObj_v = Stage.Child(a.gameObject, "blockSmash");
		GameObject caida = Stage.Child(a.gameObject, "colliderAttackCaida");
		caida.AddComponent<BoxCollider>().isTrigger = true;
		caida.AddComponent<levaHit>().enabled = false;
		caida.AddComponent<hitPlayer>().enabled = false;
		a.an_v.GetComponent<anEnemieA>().cAttackCaida_v = caida;
	}

	// Seed 18, the stage and an enemie_a with IA1 swapped for the IA that ia sets (and its parts).
	static enemie_a EnemieA(System.Action<enemie_a> ia)
	{
		Random.InitState(18);
		enemie_a a = null;
		Host.Layout(() => { Stage.Layout(); a = EnemieA(); a.ia1_v = false; ia(a); });
		return a;
	}

	// enemie_a (IA1): it leaves its shell, winds up and lunges with its attack collider armed;
	// the player's hits take its life; at 0 it dies, is counted for the wave and the stats, drops.
	[Fact]
	public void EnemieASeesMovesAttacksAndDiesCounted()
	{
		Random.InitState(18);
		enemie_a a = null;
		Host.Layout(() => { Stage.Layout(); a = EnemieA(); });
		Host.RunSeconds(6.1f);
		Assert.True(a.transform.Find("tumor").gameObject.activeSelf);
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
		a.setAtacking_f(false);
		a.an_v.Play("stand");

		Stage.Main.enemiesCount_v[1] = 1;
		for (int life = a.life_v; life > 0; life = a.life_v)
		{
			GameObject hit = Stage.Hit("gp_a", a.transform.position);
			Host.RunFrames(2);
			Assert.True(a.life_v < life);
			Object.Destroy(hit);
			Host.RunSeconds(0.5f);
		}
		Assert.True(a.morre_v);
		Assert.Equal(0, Stage.Main.enemiesCount_v[1]);
		Assert.Equal(1, PlayerPrefs.GetInt("enemieA"));
		Host.RunSeconds(1);
		Assert.True(a == null);
		Assert.NotNull(GameObject.Find("mp(Clone)"));
		NoErrors();
	}

	// enemie_a (IA2): on the ground it winds up and leaps with its attack collider armed; landing
	// ends the attack.
	[Fact]
	public void EnemieAIA2LeapsWithItsAttackArmed()
	{
		enemie_a a = EnemieA(e => e.ia2_v = true);
		Host.RunSeconds(6.1f);
		a.destroyTumorEvent_f(); // the shell clip's event
		for (int i = 0; i < 1000 && !a.attacking_v; i++) Host.RunFrames(1);
		Host.RunFrames(1);
		Assert.Equal("antiAtack", a.an_v.CurrentState); // IA2 on the two easy difficulties
		float ground = a.transform.position.magnitude;
		a.an_v.Play("atack"); // the controller's move from the wind-up into the leap
		Host.RunFrames(10);
		Assert.True(a.colliderAttack_v[0].collider.enabled);
		Assert.True(a.transform.position.magnitude > ground + 0.1f, a.transform.position.ToString());
		for (int i = 0; i < 500 && a.attacking_v; i++) Host.RunFrames(1);
		Assert.False(a.attacking_v);
		Assert.False(a.colliderAttack_v[0].collider.enabled);
		NoErrors();
	}

	// enemie_a (IA7): while the player uses a power inside one of its detection zones, each attack
	// starts away from that side; once the player has left, it picks its side at random again.
	[Fact]
	public void EnemieAIA7FleesAPowerOnlyWhileItIsInAZone()
	{
		enemie_a a = EnemieA(e =>
		{
			e.ia7_v = true;
			foreach (string zone in new[] { "detectaDi", "detectaEs" })
			{
				GameObject z = Stage.Child(e.gameObject, zone);
				z.transform.localPosition = new Vector3(zone == "detectaDi" ? 2 : -2, 0, 0);
				z.AddComponent<BoxCollider>().isTrigger = true;
				z.AddComponent<collidersEnemies>();
			}
		});
		Host.RunSeconds(6.1f);
		a.destroyTumorEvent_f(); // the shell clip's event
		Host.RunFrames(2);
		Stage.Player.GetComponent<playerControll>().usingHamer_f();
		System.Func<string> restart = () => { a.setAtacking_f(false); Host.RunFrames(1); return a.direcao_v; };
		Stage.Player.transform.position = a.transform.Find("detectaDi").position;
		Host.RunFrames(2);
		for (int i = 0; i < 6; i++) Assert.Equal("es", restart());
		Stage.Player.transform.position = new Vector3(0, 30, 0);
		Host.RunFrames(2);
		string seen = "";
		for (int i = 0; i < 12; i++) seen += restart();
		Assert.Contains("di", seen);
		NoErrors();
	}

	// enemie_a (IA3): it rests, then runs for a while; against a player on the ground its attack
	// colliders are armed only while it runs.
	[Fact]
	public void EnemieAIA3ArmsItsSpikesOnlyWhileRunning()
	{
		enemie_a a = EnemieA(e => { e.ia3_v = true; NoPush(e); });
		Stage.Player.transform.position = new Vector3(0, 30, 0);
		Stage.Player.GetComponent<playerControll>().grounded_v = true;
		Host.RunSeconds(6.1f);
		a.destroyTumorEvent_f(); // the shell clip's event
		for (int i = 0; i < 1000 && !a.corre_v; i++) Host.RunFrames(1);
		Host.RunFrames(1);
		Assert.Equal("abaixa", a.an_v.CurrentState);
		a.an_v.Play("run"); // the controller's move from crouching into the roll
		Vector3 at = a.transform.position;
		Host.RunSeconds(1);
		Assert.NotEqual(at, a.transform.position);
		Assert.True(a.colliderAttack_v[0].collider.enabled);
		for (int i = 0; i < 1000 && a.corre_v; i++) Host.RunFrames(1);
		Host.RunFrames(1);
		Assert.False(a.colliderAttack_v[0].collider.enabled);
		NoErrors();
	}

	// enemie_a (IA3) with the drill breaking its defence: a hammer on its spikes breaks nothing,
	// a drill breaks it once.
	[Fact]
	public void EnemieAIA3DefenceBreaksForTheDrillNotTheHammer()
	{
		enemie_a a = EnemieA(e => { e.ia3_v = true; NoPush(e); });
		hitPlayer spikes = a.colliderAttack_v[0];
		spikes.enemie_a_s = a;
		spikes.drillQuebraDefesa_v = true;
		spikes.colliderNameCounter_v = new[] { "hamerA", "drill" };
		spikes.hitEffect_v = new[] { Stage.Prefab("hitEffect0"), Stage.Prefab("hitEffect1") };
		Host.RunFrames(1);
		spikes.collider.enabled = true;
		foreach (string attack in spikes.colliderNameCounter_v)
		{
			GameObject hit = Stage.Hit(attack, spikes.transform.position);
			Host.RunFrames(1);
			Object.Destroy(hit);
			Host.RunSeconds(0.5f);
		}
		Assert.Single(Host.Log, "quebraDefesa");
		NoErrors();
	}

	// enemie_a (IA4): besides its own rolls, it attacks at once when the player stands in its
	// detection zone, and then not again for 1.5 s.
	[Fact]
	public void EnemieAIA4AttacksThePlayerInItsZone()
	{
		enemie_a a = EnemieA(e => { e.ia4_v = true; Stage.Zone(e.gameObject, "detecta", 0, new Vector3(6, 3, 1)); });
		Stage.Player.transform.position = new Vector3(0, 30, 0);
		Host.RunSeconds(6.1f);
		a.destroyTumorEvent_f(); // the shell clip's event
		Host.RunSeconds(3);
		Assert.False(a.attacking_v); // by this seed its own rolls have not attacked yet
		Stage.Player.transform.position = a.transform.position + a.transform.right * 2;
		Host.RunFrames(2);
		Assert.True(a.attacking_v);
		Assert.Equal("antiAtack", a.an_v.CurrentState);
		a.setAtacking_f(false); // the attack clip's end
		Host.RunSeconds(1);
		Assert.False(a.attacking_v);
		Host.RunSeconds(0.6f);
		Assert.True(a.attacking_v);
		NoErrors();
	}

	// enemie_a (IA6): it turns to a player seen close behind it, and winds up a punch or raises
	// its guard against one seen close ahead.
	[Fact]
	public void EnemieAIA6TurnsToThePlayerAndActsClose()
	{
		enemie_a a = EnemieA(e => { e.ia6_v = true; NoPush(e); Caida(e); });
		Stage.Player.transform.position = new Vector3(0, 30, 0);
		Host.RunSeconds(6.1f);
		a.destroyTumorEvent_f(); // the shell clip's event
		Host.RunFrames(2);
		string facing = a.direcao_v;
		Vector3 ahead = a.transform.right * (facing == "di" ? 1.2f : -1.2f);
		Stage.Player.transform.position = a.transform.position - ahead;
		Host.RunFrames(2);
		Assert.NotEqual(facing, a.direcao_v);
		a.setAtacking_f(false); // the end of an attack its own roll may have begun
		Stage.Player.transform.position = a.transform.position - ahead;
		Host.RunFrames(2);
		Assert.True(a.an_v.CurrentState == "antiSoco" || a.an_v.CurrentState == "startBlock", a.an_v.CurrentState);
		NoErrors();
	}

	// enemie_a (IA8, the bully boss): a player in one of its zones turns it to that side and,
	// 0.1 s later, starts its attack; the attack clip's end frees it again.
	[Fact]
	public void EnemieAIA8TurnsToThePlayerAndAttacks()
	{
		enemie_a a = EnemieA(e =>
		{
			e.ia8_v = true;
			Caida(e);
			foreach (string zone in new[] { "detectDi", "detectEs" })
				Stage.Zone(e.gameObject, zone, zone == "detectDi" ? 2 : -2, new Vector3(3, 3, 1));
		});
		Stage.Player.transform.position = new Vector3(0, 30, 0);
		Host.RunSeconds(6.1f);
		a.destroyTumorEvent_f(); // the shell clip's event (attacks held off for 2 s)
		Host.RunSeconds(2.1f);
		string side = a.direcao_v == "di" ? "Es" : "Di";
		Stage.Player.transform.position = a.transform.Find("detect" + side).position;
		Host.RunFrames(2);
		Assert.Equal(side.ToLower(), a.direcao_v);
		Host.RunSeconds(0.1f);
		Assert.True(a.attacking_v);
		Assert.Equal("antiAtack", a.an_v.CurrentState);
		Stage.Player.transform.position = new Vector3(0, 30, 0);
		a.endAttackBrutty_f(); // the attack clip's end
		Host.RunSeconds(0.2f);
		Assert.False(a.attacking_v);
		NoErrors();
	}

	// enemie_a (IA5, the bomb): once its perception zone holds the player it runs at the player's
	// side, flashes, and 4 s later explodes: counted for the wave and the stats, with its drops.
	[Fact]
	public void EnemieAIA5ChasesThePlayerAndExplodesCounted()
	{
		enemie_a a = EnemieA(e =>
		{
			e.ia5_v = true;
			NoPush(e);
			e.ps_v.gameObject.AddComponent<Animation>();
			e.geoMetria_v = Stage.Child(e.gr_v, "geo");
			e.geoMetria_v.AddComponent<MeshRenderer>();
			GameObject p = Stage.Child(e.gameObject, "percepcao");
			p.AddComponent<BoxCollider>().size = new Vector3(8, 3, 1);
			p.GetComponent<BoxCollider>().isTrigger = true;
			p.AddComponent<percepcaoEnemieD>().enemie_s = e;
			foreach (string side in new[] { "di", "es" })
				Stage.Zone(e.gameObject, "detecta" + side, side == "di" ? 2 : -2, new Vector3(4, 3, 1)).tag = side;
		});
		Stage.Player.transform.position = new Vector3(0, 30, 0);
		Host.RunSeconds(6.1f);
		a.destroyTumorEvent_f(); // the shell clip's event
		Host.RunFrames(2);
		Stage.Main.enemiesCount_v[1] = 1;
		Stage.Player.transform.position = a.transform.position - a.transform.right * 2.5f;
		float far = Vector3.Distance(a.transform.position, Stage.Player.transform.position);
		Host.RunSeconds(1.3f);
		Assert.Equal("es", a.direcao_v);
		Assert.True(Vector3.Distance(a.transform.position, Stage.Player.transform.position) < far);
		Assert.NotNull(a.geoMetria_v.GetComponent<piscaColorInstantaneo>());
		Host.RunSeconds(2.8f);
		Assert.True(a == null);
		Assert.NotNull(GameObject.Find("effectDeath(Clone)"));
		Assert.Equal(0, Stage.Main.enemiesCount_v[1]);
		Assert.Equal(1, PlayerPrefs.GetInt("enemieA"));
		Assert.NotNull(GameObject.Find("mp(Clone)"));
		NoErrors();
	}

	// levaHit (an enemy only special attacks hurt): the tornado pushes it along the tornado's own
	// course; at 1 life it dies, is counted and drops its items.
	[Fact]
	public void LevaHitEnemyIsPushedByTornadoAndDiesCounted()
	{
		levaHit l = null;
		GameObject tornado = null;
		Host.Layout(() =>
		{
			Stage.Layout();
			l = LevaHit("rollingSpike", 2);
			GameObject e = l.gameObject;
			e.GetComponent<Rigidbody>().drag = 5;
			l.soLevaSmashAttack_v = true;
			l.animatorDano_v = "";
			l.constanteMove_s = e.AddComponent<constanteMove>();
			l.constanteMove_s.direcao_v = "es";
			l.hitPlayer_s = Stage.Child(e, "colliderAttack").AddComponent<hitPlayer>();
			l.hitPlayer_s.move_s = l.constanteMove_s;
			tornado = Stage.Hit("tornado", new Vector3(0, 30, 0));
			tornado.AddComponent<apontGameObject>().target_v = tornado;
			tornado.AddComponent<constanteMove>().direcao_v = "di";
		});
		Stage.Player.GetComponent<playerControll>().player_s = Stage.Player.GetComponent<player>();
		Stage.Main.enemiesCount_v[2] = 1;
		Host.RunFrames(2);
		tornado.transform.position = l.transform.position;
		Host.RunFrames(2);
		Assert.True(l.rigidbody.velocity.x > 1, l.rigidbody.velocity.ToString());
		Assert.Equal(7, l.life_v);
		for (int life = l.life_v; life > 1; life = l.life_v)
		{
			tornado.transform.position = new Vector3(0, 30, 0);
			Host.RunSeconds(0.7f);
			tornado.transform.position = l.transform.position;
			Host.RunFrames(2);
			Assert.True(l.life_v < life);
		}
		Host.RunSeconds(0.5f);
		Assert.Equal(0, Stage.Main.enemiesCount_v[2]);
		Assert.Equal(1, PlayerPrefs.GetInt("rollingSpike"));
		Assert.True(l == null);
		Assert.NotNull(GameObject.Find("mp(Clone)"));
		NoErrors();
	}

	// levaHit: a corpse left in place (no death effect) keeps its attack collider and its movement
	// off once the stagger of the killing hit ends.
	[Fact]
	public void LevaHitCorpseStaysHarmless()
	{
		levaHit l = null;
		Host.Layout(() =>
		{
			Stage.Layout();
			l = LevaHit("rollingSpike", 2);
			l.life_v = 2;
			l.effectDead_v = null;
			l.constanteMove_s = l.gameObject.AddComponent<constanteMove>();
			l.colliderAttack_v = Stage.Child(l.gameObject, "colliderAttack").AddComponent<BoxCollider>();
		});
		Stage.Player.GetComponent<playerControll>().player_s = Stage.Player.GetComponent<player>();
		Host.RunFrames(2);
		GameObject hit = Stage.Hit("gp_a", l.transform.position);
		Host.RunFrames(2);
		Object.Destroy(hit);
		Host.RunSeconds(0.5f);
		Assert.True(l.morre_v);
		Assert.False(l.colliderAttack_v.enabled);
		Assert.False(l.constanteMove_s.enabled);
		NoErrors();
	}
}
