using UnityEngine;
using Xunit;

public class J19AirEnemiesTest : EngineTest
{
	// The stage of J18, its camera under the smashCamera shake (as kickJump2 finds it), with a planet
	// of radius 4: air enemies hover between 4.5 and 9 from its centre, the floor and ceiling
	// universalEnemieAir gives their point.
	internal static void Layout()
	{
		Stage.Layout();
		Camera.main.transform.parent = GameObject.FindWithTag("smashCamera").transform;
		Stage.Planet.GetComponent<SphereCollider>().radius = 4;
		Stage.Player.transform.position = new Vector3(0, 4.5f, 0);
	}

	// An air enemy's body: it follows its point (segue), high above the planet.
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
		b.rotationMirror_s = e.AddComponent<rotationMirror>();
		b.rotationMirror_s.tagTarget_v = "";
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
	static levaHitAir Universal(string realName, int num)
	{
		GameObject e = Air(realName, num);
		e.transform.position = new Vector3(0, 8.5f, 0);
		universalEnemieAir u = e.AddComponent<universalEnemieAir>();
		u.segue_s = e.GetComponent<segue>();
		u.rotationMirror_s = e.AddComponent<rotationMirror>();
		u.rotationMirror_s.tagTarget_v = "";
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
		spikes.AddComponent<Rigidbody>().isKinematic = true;
		spikes.AddComponent<hitPlayer>().levaHitAir_s = l;
		s.activeColliderOnEntrada_v = new Collider[] { box };
		return l;
	}

	// levaHitAir with universalEnemieAir: hits do nothing until its entry is done; one thrown past its
	// limit (limitDistanceForExplode) blows up; a counter on the spikes (hitPlayer) wakes levaHitAir
	// and takes life; then hits on its body do; at 1 it dies, is counted, explodes and drops.
	[Fact]
	public void UniversalEnemyEntersThenCounterAndHitsKillIt()
	{
		Random.InitState(19);
		levaHitAir l = null, far = null;
		Host.Layout(() =>
		{
			Layout();
			l = Universal("roundy", 5);
			far = Universal("bomby", 6);
			limitDistanceForExplode limit = far.gameObject.AddComponent<limitDistanceForExplode>();
			limit.levaHitAir_s = far;
			limit.sorteiaPosicaoAir_s = far.sorteiaPosicao_s;
			limit.explodeLimitDistance_v = 8;
		});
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
		Stage.Main.enemiesCount_v[6] = 1;
		far.transform.position = new Vector3(0, 10, 0); // knocked out beyond its limit
		Host.RunFrames(1);
		Assert.True(far == null);
		Assert.Equal(0, Stage.Main.enemiesCount_v[6]);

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

	// A roundy: the universal enemy with iaRoundy, which turns to the player (lookPlayer) and charges
	// with its spikes out (roundy) or chases it and blows up near it (bomby); its detector tells it.
	internal static iaRoundy Roundy(bool bomby)
	{
		levaHitAir l = Universal(bomby ? "bomby" : "roundy", bomby ? 6 : 5);
		GameObject e = l.gameObject;
		e.transform.position = new Vector3(bomby ? 4 : -4, 7, 0);
		Object.DestroyImmediate(e.GetComponent<rotationMirror>());
		iaRoundy r = e.AddComponent<iaRoundy>();
		r.bombyIA_v = bomby;
		r.uniEnemieAir_s = e.GetComponent<universalEnemieAir>();
		r.levaHit_s = l;
		r.mirrorRotation_s = r.uniEnemieAir_s.mirrorRotation_s = e.AddComponent<mirrorRotation>();
		r.lookPlayer_s = e.AddComponent<lookPlayer>();
		r.lookPlayer_s.enabled = false;
		r.randomMove_s = e.AddComponent<randomMoveEnemieAir>();
		r.randomMove_s.uniEnemieAir_s = r.uniEnemieAir_s;
		r.randomMove_s.enabled = false;
		GameObject kick = Stage.Child(e, "kickJump");
		r.kickJump_s = kick.AddComponent<kickJump2>();
		r.kickJump_v = kick.transform;
		r.targetRotate_v = l.targetRotation_v;
		r.targetRotate_v.gameObject.AddComponent<MeshRenderer>();
		r.geoMetria_v = new[] { r.targetRotate_v.gameObject };
		r.espinhos_v = Stage.Child(e, "espinhos");
		r.espinhos_v.SetActive(false);
		r.colliderEspinhos_v = e.transform.Find("colliderEspinhos").gameObject;
		r.accInvestida_v = 50000;
		r.minDistancePersegueBomby_v = 1;
		r.minDistancePiscaBomby_v = 2;
		r.secondsChangeRotation_v = new Vector2(1, 2);
		GameObject detector = Stage.Child(e, "detector");
		BoxCollider box = detector.AddComponent<BoxCollider>();
		box.isTrigger = true;
		box.size = new Vector3(14, 14, 2);
		detector.AddComponent<Rigidbody>().isKinematic = true;
		detector.AddComponent<collidersEnemies>().enemieRoundy_s = r;
		return r;
	}

	// iaRoundy: the roundy sees the player, puts its spikes out (it cannot be hit nor kick-jumped),
	// turns to where the player stood and charges there, then draws them in; a counter while it
	// charges stops it. The bomby chases the player and, once near, flashes and blows up.
	[Fact]
	public void RoundyChargesAtThePlayerAndBombyBlowsUpNearIt()
	{
		Random.InitState(19);
		iaRoundy r = null, bomby = null;
		Host.Layout(() => { Layout(); r = Roundy(false); bomby = Roundy(true); });
		Stage.Main.enemiesCount_v[6] = 1;
		Host.RunSeconds(0.3f);
		Assert.True(r.espinhos_v.activeSelf);
		Assert.False(r.levaHit_s.enabled);
		Assert.False(r.kickJump_s.enabled);
		Rigidbody point = r.uniEnemieAir_s.getMyPoint_f();
		Vector3 at = point.position;
		Host.RunSeconds(1.2f);
		Assert.True(Vector3.Distance(point.position, Stage.Player.transform.position) < Vector3.Distance(at, Stage.Player.transform.position) - 1);
		Assert.NotNull(bomby.targetRotate_v.GetComponent<piscaColorInstantaneo>());
		Assert.True(Vector3.Distance(bomby.uniEnemieAir_s.getMyPoint_f().position, Stage.Player.transform.position) <= 2);
		Host.RunSeconds(0.6f);
		Assert.False(r.espinhos_v.activeSelf);
		Assert.True(r.levaHit_s.enabled);
		Assert.True(r.mirrorRotation_s.enabled);
		Host.RunSeconds(2.2f);
		Assert.True(bomby == null);
		Assert.Equal(0, Stage.Main.enemiesCount_v[6]);

		for (int i = 0; i < 200 && !r.espinhos_v.activeSelf; i++) Host.RunFrames(1);
		Host.RunSeconds(0.6f);
		Assert.False(r.mirrorRotation_s.enabled);
		GameObject hit = Stage.Hit("hamerA", r.colliderEspinhos_v.transform.position);
		Host.RunFrames(2);
		Assert.True(r.levaHit_s.getLevaDano_f());
		Assert.True(r.mirrorRotation_s.enabled);
		at = point.position;
		Host.RunSeconds(0.3f);
		Assert.True(Vector3.Distance(at, point.position) < 0.5f);
		NoErrors();
	}

	// enemieAir_b IA2 with IA3: after its entry it bobs between minAltura and its low height and
	// shoots its package at the top; sairDoPalco, past its time, sends it up and away.
	[Fact]
	public void EnemieBIA2BobsShootsAtTheTopAndFlees()
	{
		Random.InitState(19);
		enemieAir_b b = null;
		sairDoPalco sai = null;
		Host.Layout(() =>
		{
			Layout();
			b = EnemieB();
			b.GetComponent<myNum>().fixApear_v = true;
			b.ia1_v = false;
			b.ia2_v = b.ia3_v = true;
			b.shotPackageIA3_di_v = Stage.Prefab("shotDi");
			b.shotPackageIA3_es_v = Stage.Prefab("shotEs");
			sai = b.gameObject.AddComponent<sairDoPalco>();
			sai.enemieAir_s = b;
			sai.timeLimit_v = 8;
			sai.falturaFuga_v = 12.5f;
			sai.forceRegulaSobe_v = 20000;
		});
		Host.RunSeconds(3);
		Assert.True(b.entrataFeita_v);
		float min = 99, max = 0;
		for (int i = 0; i < 200; i++)
		{
			Host.RunFrames(1);
			min = Mathf.Min(min, b.distancePlaneta_v);
			max = Mathf.Max(max, b.distancePlaneta_v);
		}
		Assert.InRange(min, 5.8f, 6.8f);
		Assert.InRange(max, 7.2f, 8.5f);
		Transform shot = b.transform.Find("shotDi(Clone)") ?? b.transform.Find("shotEs(Clone)");
		Assert.NotNull(shot);
		Assert.False(sai.saindo_v);
		Host.RunSeconds(4);
		Assert.True(sai.saindo_v);
		Host.RunSeconds(4);
		Assert.True(b == null);
		NoErrors();
	}

	// enemieAir_b IA5: it flashes, then shields itself in its electric loop (player hits do nothing);
	// its detectors tell it the player's side and it shocks that side; the shock turns into the ray
	// (destroyEletricAttackIa5) and the cycle starts again; out of the shield, hits take life.
	[Fact]
	public void EnemieBIA5ShieldsAndShocksThePlayersSide()
	{
		Random.InitState(19);
		enemieAir_b b = null;
		Host.Layout(() =>
		{
			Layout();
			b = EnemieB();
			b.transform.position = new Vector3(-2, 12, 0);
			b.GetComponent<myNum>().fixApear_v = true;
			b.ia1_v = false;
			b.ia5_v = true;
			b.vel_v = b.velEscolhendoPosicao_v = 0;
			b.piscaIA5_v = Stage.Child(b.gameObject, "pisca");
			b.piscaIA5_v.AddComponent<MeshRenderer>();
			b.eletricLoop_v = Stage.Prefab("eletricLoop");
			b.eletricLoop_v.AddComponent<segueInstantaneo>();
			b.eletricAttack_v = Stage.Prefab("eletricAttack");
			b.eletricAttack_v.AddComponent<segueInstantaneo>();
			destroyEletricAttackIa5 d = Stage.Child(b.eletricAttack_v, "an").AddComponent<destroyEletricAttackIa5>();
			d.objDestroy_v = b.eletricAttack_v;
			d.addOnDestroy_v = Stage.Prefab("raioEnemieAirD");
			d.addOnDestroy_v.AddComponent<segueInstantaneo>();
			foreach (string n in new[] { "raio", "colliderEs", "colliderDi" }) Stage.Child(d.addOnDestroy_v, n);
			new GameObject("spark").AddComponent<destroyEletricAttackIa5>().seconds_v = -1;
			foreach (string n in new[] { "detectorDi", "detectorEs" })
			{
				GameObject det = Stage.Child(b.gameObject, n);
				det.transform.localPosition = new Vector3(n == "detectorDi" ? 3 : -3, 0, 0);
				det.AddComponent<BoxCollider>().size = new Vector3(4, 8, 2);
				det.GetComponent<BoxCollider>().isTrigger = true;
				det.AddComponent<Rigidbody>().isKinematic = true;
				det.AddComponent<detectorEnemieAir_d_ia5>().enemie_s = b;
			}
		});
		mainGamePlay.planeta = Stage.Planet.transform; // as mainGamePlay's Start sets it
		Host.RunSeconds(5.1f);
		GameObject.Find("spark").GetComponent<destroyEletricAttackIa5>().destroyObj();   // no timer: a caller's own call
		Assert.True(b.getProtegido_f());
		Assert.NotNull(GameObject.Find("eletricLoop(Clone)"));
		GameObject hit = Stage.Hit("gp_a", b.transform.position);
		Host.RunFrames(2);
		Assert.Equal(4, b.life_v);
		Object.Destroy(hit);
		Host.RunSeconds(5);
		GameObject shock = GameObject.Find("eletricAttack(Clone)");
		Assert.NotNull(shock);
		Assert.True(shock.transform.localScale.x > 0);
		Assert.Null(GameObject.Find("eletricLoop(Clone)"));
		Assert.False(b.getProtegido_f());
		Host.RunSeconds(1);
		Transform ray = GameObject.Find("raioEnemieAirD(Clone)").transform;
		Assert.True(ray.Find("colliderDi").gameObject.activeSelf);
		Assert.False(ray.Find("colliderEs").gameObject.activeSelf);
		Assert.True(shock == null);
		Assert.Null(GameObject.Find("spark"));
		hit = Stage.Hit("gp_a", b.transform.position);
		Host.RunFrames(2);
		Assert.True(b.life_v < 4);
		NoErrors();
	}

	// enemieAir_b IA8 (droppyB) with cowardmodfy: seeing the player from its low height it flashes
	// and shoots bubbles (the clip's shotAngle: addForceAngule throws them, changeGravityInTime makes
	// them heavier later), shrinking at each shot; after its shots it rests low, then climbs back.
	[Fact]
	public void DroppyBShootsBubblesShrinksAndRests()
	{
		Random.InitState(19);
		enemieAir_b b = null;
		cowardmodfy c = null;
		Host.Layout(() =>
		{
			Layout();
			Stage.Child(Stage.Player, "pointHead");
			b = EnemieB();
			b.GetComponent<myNum>().fixApear_v = true;
			b.ia1_v = false;
			b.ia8_v = true;
			c = b.gameObject.AddComponent<cowardmodfy>();
			c.enemieAir_s = b;
			c.targetScale_v = b.targetRotation_v;
			c.targetScale_v.localScale = new Vector3(2, 2, 2);
			c.targetScale_v.gameObject.AddComponent<MeshRenderer>();
			c.pisca_s = c.targetScale_v.gameObject.AddComponent<piscaColorInstantaneo>();
			c.pisca_s.enabled = false;
			anEnemieAir_b an = b.an_v.GetComponent<anEnemieAir_b>();
			an.bolha_v = Stage.Prefab("bolha");
			an.bolha_v.AddComponent<Rigidbody>();
			an.bolha_v.AddComponent<gravidade>();
			an.bolhaEffect_v = Stage.Prefab("bolhaEffect");
			GameObject det = Stage.Child(b.gameObject, "detectorDi");
			det.AddComponent<BoxCollider>().size = new Vector3(16, 16, 2);
			det.GetComponent<BoxCollider>().isTrigger = true;
			det.AddComponent<Rigidbody>().isKinematic = true;
			det.AddComponent<collidersEnemies>().enemieAir_s = b;
		});
		Host.RunSeconds(3);
		Assert.True(b.getShotingDropyB_f());
		Assert.Equal("attack", b.an_v.CurrentState);
		Assert.True(c.pisca_s.enabled);
		Assert.Equal(2, c.targetScale_v.localScale.x);
		float scale = 2;
		for (int shot = 0; shot < 4; shot++)
		{
			b.an_v.gameObject.SendMessage("shotAngle"); // the shot clip's events
			b.an_v.gameObject.SendMessage("countDroppyBShot");
			Assert.True(c.targetScale_v.localScale.x < scale);
			scale = c.targetScale_v.localScale.x;
			Host.RunSeconds(0.4f);
		}
		GameObject bolha = GameObject.Find("bolha(Clone)");
		Assert.NotNull(bolha.GetComponent<addForceAngule>());
		Assert.True(bolha.GetComponent<gravidade>().velGAir < 1);
		Assert.False(b.getShotingDropyB_f());
		Assert.Equal(b.minAltura_v, b.getAlturaFlutua_f());
		Host.RunSeconds(4);
		Assert.Equal(b.alturaFlutuaBaixa_v, b.getAlturaFlutua_f());
		Assert.Equal(1, bolha.GetComponent<gravidade>().velGAir);
		NoErrors();
	}

	// enemieAir_b IA4 with identificadorEnemieAirC: it runs around until the player is under it,
	// stops there and, the player staying, dives at it.
	[Fact]
	public void EnemieBIA4StopsOverThePlayerAndDives()
	{
		Random.InitState(19);
		enemieAir_b b = null;
		Host.Layout(() =>
		{
			Layout();
			b = EnemieB();
			b.transform.position = new Vector3(-6, 10, 0);
			b.GetComponent<myNum>().fixApear_v = true;
			b.ia1_v = false;
			b.ia4_v = true;
			GameObject id = Stage.Child(b.gameObject, "identificador");
			id.transform.localPosition = new Vector3(0, -3, 0);
			id.AddComponent<BoxCollider>().size = new Vector3(1, 4, 2);
			id.GetComponent<BoxCollider>().isTrigger = true;
			id.AddComponent<Rigidbody>().isKinematic = true;
			id.AddComponent<identificadorEnemieAirC>().enemieAir_s = b;
		});
		bool ran = false;
		for (int i = 0; i < 1000 && !b.getAtack_f(); i++)
		{
			Host.RunFrames(1);
			ran |= b.getCorre_f();
		}
		Assert.True(ran);
		Assert.True(b.getAtack_f());
		Assert.False(b.getCorre_f());
		Assert.True(Vector3.Distance(b.transform.position, Stage.Player.transform.position) < 4);
		float h = Height(b);
		Host.RunSeconds(0.6f);
		Assert.True(Height(b) < h - 1);
		NoErrors();
	}

	// A weak point of an enemieAir_b (levaEspesifcHit) takes its life from the hits it does not ignore.
	[Fact]
	public void EnemieBWeakPointIgnoresItsListedHits()
	{
		Random.InitState(19);
		enemieAir_b b = null;
		levaEspesifcHit weak = null;
		Host.Layout(() =>
		{
			Layout();
			b = EnemieB();
			b.GetComponent<myNum>().fixApear_v = true;
			GameObject w = Stage.Child(b.gameObject, "weakPoint");
			w.transform.localPosition = new Vector3(0, 2, 0);
			w.AddComponent<BoxCollider>().isTrigger = true;
			w.AddComponent<Rigidbody>().isKinematic = true;
			weak = w.AddComponent<levaEspesifcHit>();
			weak.enemieAir_s = b;
			weak.noHitNames_v = new[] { "gp_c" };
			weak.hitEffect_v = Prefabs("weakEffect", 2);
			weak.audioHit_v = new[] { Scenes.SoundPrefab("weak0", 0.2f), Scenes.SoundPrefab("weak1", 0.2f) };
		});
		Host.RunSeconds(11);
		for (int i = 0; i < 500 && !b.getCorre_f(); i++) Host.RunFrames(1);

		Vector3 at = weak.transform.position;
		GameObject hit = Stage.Hit("gp_c", at);
		Host.RunFrames(2);
		Object.Destroy(hit);
		Assert.Equal(4, b.life_v);
		hit = Stage.Hit("gp_a", at);
		Host.RunFrames(2);
		Assert.True(b.life_v < 4);
		Assert.NotNull(GameObject.Find("weakEffect0(Clone)"));
		NoErrors();
	}

	// levaHitAir: the destroy-all flag blows up an air enemy that was never hit, while its script
	// is still switched off.
	[Fact]
	public void DestroyAllBlowsUpAnUnhitAirEnemy()
	{
		Random.InitState(19);
		levaHitAir l = null;
		Host.Layout(() =>
		{
			Layout();
			l = Universal("roundy", 5);
		});
		Host.RunFrames(2);
		Assert.False(l.enabled);
		mainData.setDestroyAllEnemies_f(true);
		Host.RunFrames(2);
		Assert.True(l == null);
		NoErrors();
	}
}
