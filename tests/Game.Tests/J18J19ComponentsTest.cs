using UnityEngine;
using Xunit;

public class J18J19ComponentsTest : EngineTest
{
	// A shell that guards (comumIA protects at every roll) with its parts: the shell piece it moves
	// (groundProtege), the ground it lends the player while guarding (groundPoint's groundD) and the
	// ray that lets hits reach it only while the player stands close on the side it faces (disableColliderOfRay).
	[Fact]
	public void ShellTakesHitsFromAheadAndLendsItsGroundWhileGuarding()
	{
		Random.InitState(18);
		levaHit2 l = null;
		groundProtege gp = null;
		Host.Layout(() =>
		{
			Stage.Layout();
			l = J18OtherControllersTest.Shell();
			comumIA ia = l.comumIA_s;
			ia.probabilidadeAtaque_v = 0;
			ia.probabilidadeProtege_v = 100;
			ia.anNomeProtege_v = "protege";
			ia.anNomeDesprotege_v = "desprotege";
			ia.enableOnDesprotegeTimerExclusive_v = Stage.Child(l.gameObject, "corpo").AddComponent<BoxCollider>();
			gp = Stage.Child(l.gameObject, "casco").AddComponent<groundProtege>();
			gp.comumIA_s = ia;
			gp.position1_v = Vector3.zero;
			gp.position2_v = new Vector3(0, -0.3f, 0);
			groundPoint g = Stage.Child(l.gameObject, "groundPoint").AddComponent<groundPoint>();
			g.groundPoint_v = g.gameObject;
			g.comumIA_s = ia;
			g.escorregaOnProtege_v = true;
			disableColliderOfRay ray = Stage.Child(l.gameObject, "ray").AddComponent<disableColliderOfRay>();
			ray.ia_s = ia;
			ray.levaHit_s = l;
			ray.minDistance_v = 3;
		});
		Stage.Player.GetComponent<playerControll>().player_s = Stage.Player.GetComponent<player>();
		Stage.Player.transform.position = new Vector3(0, 30, 0);
		Host.RunFrames(2);
		Collider groundD = GameObject.Find("groundD").collider;
		Assert.False(l.comumIA_s.getProtege_f());
		Assert.False(groundD.enabled);
		Assert.Equal(Vector3.zero, gp.transform.localPosition);
		Vector3 ahead = l.transform.right * (l.comumIA_s.getDirecao_f() ? 1.5f : -1.5f);
		System.Func<Vector3, int> hit = player =>
		{
			Stage.Player.transform.position = player;
			Host.RunFrames(1);
			GameObject h = Stage.Hit("gp_a", l.transform.position);
			Host.RunFrames(2);
			Object.Destroy(h);
			l.an_v.GetComponent<anUniversal>().endAnimate(); // the hit clip's event, then its move back
			l.an_v.Play("stand");
			Host.RunFrames(1);
			return l.life_v;
		};
		for (int i = 0; i < 200 && !l.comumIA_s.getProtege_f(); i++) Host.RunFrames(1);
		Host.RunFrames(1);
		Assert.True(groundD.enabled);
		Assert.Equal(new Vector3(0, -0.3f, 0), gp.transform.localPosition);
		for (int i = 0; i < 200 && l.comumIA_s.getProtege_f(); i++) Host.RunFrames(1);
		Host.RunFrames(1);
		Assert.False(groundD.enabled);
		Assert.Equal(Vector3.zero, gp.transform.localPosition);
		Assert.Equal(4, hit(l.transform.position - ahead));
		Assert.True(hit(l.transform.position + ahead) < 4);
		NoErrors();
	}

	// The bully (enemie_a with modfyEnemieBully): at each return to its idle states it picks once
	// to dance (turned left) or to stand. Out of its shell, ignoreRayPlayerOnImmune takes its parts
	// out of the rays while the player is immune (not in a smash). A hit flashes its mesh, and the
	// flash is removed a second later (destroyScr).
	[Fact]
	public void BullyDancesAtIdleHidesFromRaysAndFlashesOnHit()
	{
		Random.InitState(18);
		enemie_a a = null;
		ignoreRayPlayerOnImmune ray = null;
		Host.Layout(() =>
		{
			Stage.Layout();
			a = J18GroundEnemiesTest.EnemieA();
			a.autoAtackTime_v = 100;
			modfyEnemieBully m = a.gameObject.AddComponent<modfyEnemieBully>();
			m.enemie_s = a;
			m.an_v = a.an_v;
			ray = a.gameObject.AddComponent<ignoreRayPlayerOnImmune>();
			ray.objChangeLayer_v = new[] { a.gameObject };
			ray.enabled = false;
			a.piscaOndano_v = Stage.Child(a.gr_v, "geo");
			a.piscaOndano_v.AddComponent<MeshRenderer>();
		});
		Stage.Player.GetComponent<playerControll>().player_s = Stage.Player.GetComponent<player>();
		Stage.Player.transform.position = new Vector3(0, 30, 0);
		Host.RunSeconds(6.1f);
		a.destroyTumorEvent_f(); // the shell clip's event
		Host.RunSeconds(1.1f);
		string picks = "";
		for (int i = 0; i < 8; i++)
		{
			a.an_v.Play("antiAtack");
			Host.RunFrames(1);
			a.an_v.Play("stand");
			Host.RunFrames(1);
			string pick = a.anNameStand_v;
			Host.RunFrames(3);
			Assert.Equal(pick, a.anNameStand_v);
			if (pick == "dance") Assert.Equal("es", a.direcao_v);
			picks += pick[0];
		}
		Assert.Contains("d", picks);
		Assert.Contains("s", picks);

		Assert.True(ray.enabled);
		int layer = a.gameObject.layer;
		playerControll pc = Stage.Player.GetComponent<playerControll>();
		pc.immuneDano_v = true;
		Host.RunFrames(1);
		Assert.Equal(2, a.gameObject.layer);
		pc.smash_v = true;
		Host.RunFrames(1);
		Assert.Equal(layer, a.gameObject.layer);
		pc.immuneDano_v = pc.smash_v = false;

		GameObject hit = Stage.Hit("gp_a", a.transform.position);
		Host.RunFrames(2);
		Object.Destroy(hit);
		Assert.True(a.life_v < a.maxLife_v);
		Assert.NotNull(a.piscaOndano_v.GetComponent<piscaColorInstantaneo>());
		Host.RunSeconds(1.1f);
		Assert.Null(a.piscaOndano_v.GetComponent<piscaColorInstantaneo>());
		Assert.Null(a.piscaOndano_v.GetComponent<destroyScr>());
		NoErrors();
	}

	// Two enemies of a kind standing in one place: the higher number of each pair of overlap parts
	// gives way, its smash blocked (blockSmashOnColliderEnemieIgual), its mesh set behind the other's
	// and its part hidden (malhaNaoIntrelassar); apart, both come back.
	[Fact]
	public void OverlappingEnemiesBlockOneSmashAndKeepTheirMeshesApart()
	{
		Random.InitState(18);
		enemie_a[] e = new enemie_a[2];
		Host.Layout(() =>
		{
			Stage.Layout();
			for (int i = 0; i < 2; i++)
			{
				e[i] = J18GroundEnemiesTest.EnemieA();
				e[i].autoAtackTime_v = 100;
				GameObject part = Stage.Child(e[i].gameObject, "igual");
				part.tag = "igual";
				part.AddComponent<BoxCollider>().isTrigger = true;
				part.AddComponent<Rigidbody>().isKinematic = true;
				part.AddComponent<blockSmashOnColliderEnemieIgual>().enemie_s = e[i];
				malhaNaoIntrelassar m = part.AddComponent<malhaNaoIntrelassar>();
				m.myMalha_v = e[i].gr_v;
				m.inativeOnIntrelassa_v = Stage.Child(e[i].gameObject, "sombra");
			}
		});
		Stage.Player.GetComponent<playerControll>().player_s = Stage.Player.GetComponent<player>();
		Stage.Player.transform.position = new Vector3(0, 30, 0);
		Host.RunSeconds(6.1f);
		foreach (enemie_a a in e) a.destroyTumorEvent_f(); // the shell clip's event
		Host.RunSeconds(1.1f);
		foreach (enemie_a a in e) a.transform.position = new Vector3(3, 10.4f, 0);
		Host.RunFrames(2);
		int back = e[0].gr_v.transform.localPosition.z != 0 ? 0 : 1;
		Assert.Equal(0, e[1 - back].gr_v.transform.localPosition.z);
		Assert.NotEqual(0, e[back].gr_v.transform.localPosition.z);
		Assert.False(e[back].transform.Find("sombra").gameObject.activeSelf);
		Assert.True(e[1 - back].transform.Find("sombra").gameObject.activeSelf);
		Assert.Single(System.Array.FindAll(e, a => !a.getSmashEnable_f()));
		e[back].transform.position = new Vector3(-3, 10.4f, 0);
		Host.RunFrames(2);
		Assert.Equal(0, e[back].gr_v.transform.localPosition.z);
		Assert.True(e[back].transform.Find("sombra").gameObject.activeSelf);
		Assert.True(e[0].getSmashEnable_f() && e[1].getSmashEnable_f());
		NoErrors();
	}

	// The air boss's parts under it: its slippery floor holds a player on it and pushes them
	// (escorregaOnCollider), and stops the boss's run; a player who stays 2 s in its zone
	// (playerGroundedBossIndentity) makes it flip at once, one who leaves before does not.
	[Fact]
	public void AirBossFloorHoldsThePlayerAndAStayingPlayerMakesItFlip()
	{
		Random.InitState(19);
		enemieAir_b b = null;
		GameObject floor = null, zone = null;
		Host.Layout(() =>
		{
			J19AirEnemiesTest.Layout();
			b = J19AirEnemiesTest.EnemieB();
			b.name = b.GetComponent<enemieRealName>().name_v = "enemieAirBoss";
			b.GetComponent<myNum>().fixApear_v = true;
			foreach (string part in new[] { "plataform", "kickJump", "colliderGira" })
				Stage.Child(b.gameObject, part).AddComponent<BoxCollider>().isTrigger = true;
			b.plataform_v = b.transform.Find("plataform").gameObject;
			b.kickJump_v = b.transform.Find("kickJump").gameObject;
			b.colliderGira_v = b.transform.Find("colliderGira").gameObject;
			b.colliderGira_v.collider.enabled = false;
			floor = Stage.Child(b.gameObject, "piso");
			floor.AddComponent<BoxCollider>().isTrigger = true;
			escorregaOnCollider es = floor.AddComponent<escorregaOnCollider>();
			es.tagsTargets_v = "Player";
			es.force_v = 1000;
			zone = Stage.Child(b.gameObject, "identity");
			zone.AddComponent<BoxCollider>().isTrigger = true;
			zone.AddComponent<Rigidbody>().isKinematic = true;
			zone.AddComponent<playerGroundedBossIndentity>();
			zone.SetActive(false);
		});
		playerControll pc = Stage.Player.GetComponent<playerControll>();
		Vector3 away = new Vector3(0, 30, 0);
		Host.RunSeconds(11);
		for (int i = 0; i < 500 && !b.getCorre_f(); i++) Host.RunFrames(1);
		Stage.Player.transform.position = floor.transform.position;
		Host.RunFrames(2);
		Assert.True(pc.imovel_v);
		Assert.False(b.getCorre_f());
		Stage.Player.transform.position = away;
		Object.Destroy(floor);
		zone.SetActive(true);
		System.Action<float> stay = t =>
		{
			for (float end = Time.time + t; Time.time < end; ) { Stage.Player.transform.position = zone.transform.position; Host.RunFrames(1); }
		};
		stay(1.5f);
		Stage.Player.transform.position = away;
		Host.RunFrames(2);
		stay(1.5f);
		Assert.NotEqual("flipImediate", b.an_v.CurrentState);
		Assert.False(b.colliderGira_v.collider.enabled);
		stay(0.6f);
		Assert.Equal("flipImediate", b.an_v.CurrentState);
		Assert.True(b.colliderGira_v.collider.enabled);
		NoErrors();
	}

	// A roundy: alone it drifts inside its band (randomMoveEnemieAir), its body turned as its point
	// (mirrorRotation); at the player it puts out its spikes, whose art is made while they are out
	// and removed when they go in (roundyEspinhosEnable); its charge at a player below it stops at
	// the planet's surface (bateNoChao).
	[Fact]
	public void RoundyDriftsShowsItsSpikesAndItsChargeStopsAtTheFloor()
	{
		Random.InitState(19);
		iaRoundy r = null;
		Host.Layout(() =>
		{
			J19AirEnemiesTest.Layout();
			r = J19AirEnemiesTest.Roundy(false);
			r.transform.position = new Vector3(0, 7, 0);
			r.randomMove_s.enabled = true;
			r.randomMove_s.velX_v = r.randomMove_s.velY_v = 5000;
			r.randomMove_s.secondsDirectionX_v = r.randomMove_s.secondsDirectionY_v = new Vector2(0.2f, 0.5f);
			r.randomMove_s.minlocalFlutua_v = 6;
			r.randomMove_s.maxlocalFlutua_v = 8;
			roundyEspinhosEnable art = r.espinhos_v.AddComponent<roundyEspinhosEnable>();
			art.obj_v = Stage.Prefab("espinhosArt");
			art.pointPosition_v = r.espinhos_v.transform;
			art.parent_v = r.targetRotate_v;
		});
		Stage.Player.transform.position = new Vector3(0, 30, 0);
		Host.RunSeconds(4.5f);
		Rigidbody point = r.uniEnemieAir_s.getMyPoint_f();
		float minX = 99, maxX = -99, minH = 99, maxH = 0;
		for (int i = 0; i < 300; i++)
		{
			Host.RunFrames(1);
			minX = Mathf.Min(minX, point.position.x);
			maxX = Mathf.Max(maxX, point.position.x);
			minH = Mathf.Min(minH, point.position.magnitude);
			maxH = Mathf.Max(maxH, point.position.magnitude);
		}
		Assert.True(maxX - minX > 1);
		Assert.True(Quaternion.Angle(Quaternion.identity, point.rotation) > 10);
		Assert.True(Quaternion.Angle(r.transform.rotation, point.rotation) < 8); // mirrorRotation
		Assert.InRange(minH, 5, 8);
		Assert.InRange(maxH, 6, 9);
		Assert.Null(GameObject.Find("espinhosArt(Clone)"));

		r.randomMove_s.enabled = false;
		Stage.Player.transform.position = point.position.normalized * 4.5f;
		Host.RunFrames(2);
		Assert.True(r.espinhos_v.activeSelf);
		Assert.Equal(r.targetRotate_v, GameObject.Find("espinhosArt(Clone)").transform.parent);
		float low = 99;
		for (int i = 0; i < 100; i++)
		{
			Host.RunFrames(1);
			low = Mathf.Min(low, point.position.magnitude);
		}
		Assert.InRange(low, 4, 4.6f);
		Assert.True(point.position.magnitude > low);
		Host.RunSeconds(0.3f);
		Assert.False(r.espinhos_v.activeSelf);
		Assert.Null(GameObject.Find("espinhosArt(Clone)"));
		NoErrors();
	}

	// A rolling spike in the gamePlay scene: ajustPosicao poses its art for the side it rolls to;
	// it waits until its appear clip's event (anRollingSpike) arms its spikes and sets it rolling.
	[Fact]
	public void RollingSpikeIsPosedForItsSideAndRollsFromItsClipEvent()
	{
		anRollingSpike an = null;
		Host.SceneLayout = name =>
		{
			Stage.Layout();
			GameObject e = Stage.Body("rollingSpike", 2);
			constanteMove move = e.AddComponent<constanteMove>();
			move.direcao_v = "di";
			move.vel_v = 500;
			move.enabled = false;
			GameObject geo = Stage.Child(e, "geo");
			ajustPosicao pose = e.AddComponent<ajustPosicao>();
			pose.obj = geo.transform;
			pose.cm_s = move;
			pose.foraNucleo = true;
			pose.ps_di = new Vector3(0.5f, 0, 0);
			pose.rt_di = new Vector3(0, 180, 0);
			pose.ps_es = new Vector3(-0.5f, 0, 0);
			GameObject attack = Stage.Child(e, "colliderAttack");
			attack.AddComponent<BoxCollider>().isTrigger = true;
			attack.SetActive(false);
			an = Stage.Child(e, "an").AddComponent<anRollingSpike>();
			an.activeObj_v = new[] { attack, null };
			an.scr_v = move;
			an.ignoreDiveSmashCPlayer_s = e.AddComponent<ignoreCollisionDiveSmashPlayer>();
			an.ignoreDiveSmashCPlayer_s.targetPlayer_v = "Player";
			an.ignoreDiveSmashCPlayer_s.enabled = false;
		};
		Host.LoadScene("gamePlay");
		Host.RunFrames(2);
		Transform spike = an.transform.parent;
		Assert.Equal(new Vector3(0.5f, 0, 0), spike.Find("geo").localPosition);
		Assert.Equal(180, spike.Find("geo").localEulerAngles.y, 3);
		Vector3 at = spike.position;
		an.activeObj_f(); // the appear clip's event
		Host.RunSeconds(0.5f);
		Assert.True(spike.Find("colliderAttack").gameObject.activeSelf);
		Assert.True(an.ignoreDiveSmashCPlayer_s.enabled);
		Assert.True(Vector3.Dot(spike.position - at, spike.right) > 1);
		NoErrors();
	}

	// The shell cannon's bubbles (destroyOnImpact): one that meets the player bursts with its effect;
	// the player's basic attacks pass through one, a special one bursts it; one that flies too far
	// from the planet is gone.
	[Fact]
	public void CannonBubblesBurstOnThePlayerASpecialAttackOrTooFar()
	{
		GameObject[] b = new GameObject[3];
		Host.Layout(() =>
		{
			Stage.Layout();
			Stage.Player.transform.position = new Vector3(0, 30, 0);
			GameObject effect = Stage.Prefab("bolhaEffect");
			for (int i = 0; i < 3; i++)
			{
				b[i] = new GameObject("bolhaVerdeDi(Clone)");
				b[i].transform.position = new Vector3(i * 3 - 3, 12, 0);
				b[i].AddComponent<SphereCollider>().isTrigger = true;
				b[i].AddComponent<Rigidbody>().useGravity = false;
				destroyOnImpact d = b[i].AddComponent<destroyOnImpact>();
				d.tagImpact_v = new[] { "Player", "hit" };
				d.trigger_v = d.enter_v = d.destroyOnDistance_v = true;
				d.distanceDestroy_v = 15;
				d.effect_v = effect;
				d.objEffectPosition_v = b[i].transform;
			}
		});
		Host.RunFrames(2);
		Stage.Player.transform.position = b[0].transform.position;
		foreach (string attack in new[] { "gp_a", "gp_e2", "ap_c" }) Stage.Hit(attack, b[1].transform.position);
		b[2].rigidbody.velocity = new Vector3(0, 50, 0);
		Host.RunFrames(2);
		Assert.True(b[0] == null);
		Assert.NotNull(GameObject.Find("bolhaEffect(Clone)"));
		Assert.True(b[1] != null);
		Stage.Hit("tornado", b[1].transform.position);
		Host.RunFrames(2);
		Assert.True(b[1] == null);
		Host.RunSeconds(0.2f);
		Assert.True(b[2] == null);
		NoErrors();
	}

	// Flying drops (limitaAltura): one above the stage's height limit (mainGamePlay) drifts back
	// down to it; one inside the low limit zone ("limitMpPp") is pushed up out of it.
	[Fact]
	public void FlyingDropsKeepBetweenTheStageLimits()
	{
		Random.InitState(19);
		GameObject high = null, low = null;
		Host.Layout(() =>
		{
			Stage.Layout();
			GameObject zone = new GameObject("limitMpPp");
			zone.tag = "limitMpPp";
			zone.transform.position = new Vector3(0, -11, 0);
			zone.AddComponent<BoxCollider>().size = new Vector3(4, 2, 4);
			zone.GetComponent<BoxCollider>().isTrigger = true;
			foreach (float y in new[] { 20f, -11f })
			{
				GameObject mp = new GameObject("mp(Clone)");
				mp.transform.position = new Vector3(0, y, 0);
				mp.AddComponent<SphereCollider>().isTrigger = true;
				mp.AddComponent<Rigidbody>().isKinematic = true;
				mp.AddComponent<limitaAltura>();
				if (y > 0) high = mp; else low = mp;
			}
		});
		Host.RunSeconds(1);
		Assert.InRange(high.transform.position.y, 13.5f, 19.5f);
		Assert.True(low.transform.position.y < -11.3f);
		Host.RunSeconds(15);
		Assert.InRange(high.transform.position.y, 12.9f, 13.05f);
		Assert.InRange(low.transform.position.y, -12.7f, -12.4f);
		NoErrors();
	}

	// An enemy's punch collider (boxColliderPunshOnTrigger) pushes a player inside it along its own
	// right, from the first frame on and as long as the player stays.
	[Fact]
	public void PunchColliderPushesThePlayerAlongIt()
	{
		GameObject punch = null;
		Host.Layout(() =>
		{
			Stage.Layout();
			punch = Stage.Child(Stage.Body("enemieA", 1), "colliderPunsh");
			punch.transform.localEulerAngles = new Vector3(0, 180, 0);
			punch.AddComponent<BoxCollider>().size = new Vector3(3, 3, 3);
			punch.GetComponent<BoxCollider>().isTrigger = true;
			punch.AddComponent<boxColliderPunshOnTrigger>().force = 1;
			Stage.Player.rigidbody.isKinematic = false;
			Stage.Player.rigidbody.useGravity = false;
		});
		Stage.Player.transform.position = punch.transform.position;
		Host.RunFrames(2);
		float v = Stage.Player.rigidbody.velocity.x;
		Assert.True(v < 0);
		Host.RunFrames(2);
		Assert.True(Stage.Player.rigidbody.velocity.x < v);
		NoErrors();
	}
}
