/*
 * Builds the core stage under mode 2 and checks what mainNucleo and its tumors and boss do over
 * simulated time. Nucleo lays out the scene and wires mainNucleo, the music, the calombo prefab
 * and the player's super attack animator. The first two tests give that layout to
 * Host.SceneLayout, so it runs only when "gamePlayNucleo" is loaded, and then step frames and
 * seconds. Air returns a disabled enemieAir_b controller that the boss test uses for both the boss
 * and its minion prefab.
 */
using UnityEngine;
using Xunit;

public class J20NucleoTest : EngineTest
{
	// "gamePlayNucleo": the stage of J18 with the core's main object, its music, the calombo prefab,
	// the background effect and the player's super attack animator.
	static mainNucleo Nucleo()
	{
		Stage.Layout();
		mainData.setMode_f(2);
		GameObject music = new GameObject("music");
		music.AddComponent<AudioSource>();
		// The random player is switched off, so the "nucleo" clip the test finds playing can only
		// have been set by mainNucleo through musicNucleo_v.
		musicPlayRandom mr = music.AddComponent<musicPlayRandom>();
		mr.audio_v = new[] { Scenes.Clip("stage", 60) };
		mr.enabled = false;
		mainNucleo n = new GameObject("mainNucleo").AddComponent<mainNucleo>();
		n.music_s = mr;
		n.musicNucleo_v = Scenes.Clip("nucleo", 60);
		// The link goes both ways: mainNucleo reaches the gameplay object through mainGp_s, and
		// the gameplay object reaches it through mainNucleo_s.
		n.mainGp_s = Stage.Main;
		Stage.Main.mainNucleo_s = n;
		GameObject calombo = Stage.Prefab("calombo");
		calombo.AddComponent<calomboDeath>();
		n.calombo_v = calombo;
		n.initialPosition_v = new Vector3(0, 10, 0);
		GameObject back = new GameObject("backGroundEffect");
		back.tag = "backGroundEffect";
		back.AddComponent<MeshRenderer>();
		back.AddComponent<fadeMaterial>();
		back.AddComponent<paralaxOfSet>();
		Stage.Child(Stage.Planet, "hitTexture");
		GameObject an = Stage.Child(Stage.Child(Stage.Player, "gr"), "an");
		anSuperAttack sa = an.AddComponent<anSuperAttack>();
		sa.playerC_s = Stage.Player.GetComponent<playerControll>();
		sa.player_s = Stage.Player.GetComponent<player>();
		// The player gets a gravidade aimed at the planet but left disabled; playerControll
		// reaches it through gravidade_s.
		sa.playerC_s.gravidade_s = Stage.Player.AddComponent<gravidade>();
		sa.playerC_s.gravidade_s.planetaAlvo = Stage.Planet;
		sa.playerC_s.gravidade_s.enabled = false;
		sa.coracaoPlaneta_v = Stage.Child(Stage.Planet, "coracao");
		sa.soundHitC_v = Scenes.SoundPrefab("hitC", 0.2f);
		sa.soundRocketB_v = Scenes.SoundPrefab("rocketB", 0.2f);
		return n;
	}

	[Fact]
	public void NucleoPlaysItsMusicSpawnsCalombosAndGivesTheSuperSmash()
	{
		mainNucleo n = null;
		// The lambda runs only inside LoadScene, so n is still null until that call and is filled
		// in through the closure.
		Host.SceneLayout = s => Host.Layout(() => n = Nucleo());
		Host.LoadScene("gamePlayNucleo");
		Host.RunFrames(2);
		AudioSource music = n.music_s.GetComponent<AudioSource>();
		Assert.Equal("nucleo", music.clip.name);
		Assert.True(music.isPlaying);
		Assert.Equal(1, PlayerPrefs.GetInt("foiNucleo"));
		Assert.Equal(1, PlayerPrefs.GetInt("partGame"));

		waveControll wave = Stage.Main.waveC_s[0];
		// The first wave's mp maximum is set to 10 and 5 is added to its counter; 1.6 s later one
		// calombo must exist and getCalombo1_f must be true.
		wave.maxMpWave_v[0] = 10;
		wave.addMaxMpCounter_f(5);
		Host.RunSeconds(1.6f);
		GameObject first = GameObject.Find("calombo(Clone)");
		Assert.NotNull(first);
		Assert.True(n.getCalombo1_f());
		// Even after this extra call, a single calomboDeath is expected three seconds later.
		n.addCalombo_f();
		Host.RunSeconds(3);
		Assert.Single(Object.FindObjectsOfType<calomboDeath>());

		// Destroying the first calombo leaves one remaining and starts the superSmashCamera clip
		// on the smashCamera object; two seconds later the second calombo is out.
		Object.Destroy(first);
		Host.RunFrames(1);
		Assert.Equal(1, n.getCalomboRestante_f());
		Assert.True(GameObject.FindWithTag("smashCamera").animation.IsPlaying("superSmashCamera"));
		Host.RunSeconds(2);
		Assert.True(n.getCalombo2_f());
		Assert.NotNull(GameObject.Find("calombo(Clone)"));
		NoErrors();
	}
	/// <summary>
	/// Helper that creates a named object with a looping Animation, which the tumor scripts play,
	/// and adds the requested component.
	/// </summary>
	static T Tumor<T>(string name) where T : Component
	{
		GameObject t = new GameObject(name);
		t.AddComponent<Animation>().wrapMode = WrapMode.Loop;
		return t.AddComponent<T>();
	}

	// The core's tumors fire their bubbles: the bomber once at 2 s, the bombing tumor a volley
	// every 3.5 s, the atomic one its attack (8 s before its cycle), the other its bombing loop;
	// in "gamePlayNucleo" a tumor takes the core's texture, and a destroyed one leaves its effect.
	[Fact]
	public void TumorsFireTheirBubbles()
	{
		GameObject bolha = Stage.Prefab("bolha"), atomic = Stage.Prefab("atomic");
		bolha.AddComponent<Rigidbody>();
		// Three playAnimation components with watSeconds -1; the test later checks that the third
		// one on the spawned copy points at the atomic tumor's Animation.
		for (int i = 0; i < 3; i++) atomic.AddComponent<playAnimation>().watSeconds = -1;
		anTumorIAtomic at = null, ab = null;
		anTumorBombingT bt = null;
		anTumorGenerate gen = null;
		GameObject model = null;
		Host.SceneLayout = s => Host.Layout(() =>
		{
			Nucleo();
			anTumorBomber b = Tumor<anTumorBomber>("tumorBomber");
			b.bolhas_v = bolha;
			b.enemie_v = b.transform;
			b.colliderBolha_v = b.gameObject.AddComponent<SphereCollider>();
			bt = Tumor<anTumorBombingT>("bombingT");
			bt.pointAdd_v = bt.enemie_v = bt.transform;
			bt.bolhas_v = bolha;
			// Both force fields share one array of four zero vectors.
			bt.bolhasForceX_v = bt.bolhasForceY_v = new Vector2[4];
			bt.difXCountVez_0 = new[] { 0, 5, 0, 5 };
			at = Tumor<anTumorIAtomic>("tumorAtomic");
			ab = Tumor<anTumorIAtomic>("tumorIBombing");
			foreach (anTumorIAtomic a in new[] { at, ab })
			{
				a.pointAdd_v = a.transform;
				a.animation_v = a.animation;
				a.timeCicle_v = 10;
			}
			at.atomic_v = true;
			at.attack_v = atomic;
			ab.attack_v = bolha;
			ab.timmingShot_v = new Vector2(30, 30);
			ab.timmingDontShot_v = new Vector2(1, 1);
			tumorNucleoModfy m = bt.gameObject.AddComponent<tumorNucleoModfy>();
			m.renderer_v = bt.gameObject;
			bt.gameObject.AddComponent<MeshRenderer>();
			m.textureNucleo_v = new Texture2D(1, 1);
			gen = Tumor<anTumorGenerate>("tumorGenerate");
			gen.effectDestroyTumor_v = Stage.Prefab("effectDestroyTumor");
			model = Stage.Child(gen.gameObject, "model");
			// The model is unparented so that destroying the tumor does not destroy it with the
			// tumor; it starts inactive and is expected to be active afterwards.
			model.transform.parent = null;
			model.SetActive(false);
			gen.mainModel_v = model;
			gen.activeOnDestroy = new GameObject[0];
			gen.playAnimatorOnDestroy = "";
		});
		Host.LoadScene("gamePlayNucleo");
		// Only spawned copies are counted, because the prefab itself is named "bolha" without
		// "(Clone)".
		System.Func<int> bolhas = () => System.Array.FindAll(Object.FindObjectsOfType<Rigidbody>(), r => r.name == "bolha(Clone)").Length;
		Host.RunSeconds(2.1f);
		Assert.Equal(1, bolhas());
		GameObject shot = GameObject.Find("atomic(Clone)");
		Assert.Equal(at.transform, shot.transform.parent);
		Assert.Equal(at.animation, shot.GetComponents<playAnimation>()[2].objAnimation);
		Assert.True(bt.renderer.material.mainTexture is Texture2D);
		Host.RunSeconds(1.5f);
		// The count rises from 1 at 2.1 s to 6 at 3.6 s and to 12 at 10.1 s.
		Assert.Equal(6, bolhas());
		Assert.True(bt.animation.IsPlaying("bombingTShot"));
		Host.RunSeconds(6.5f);
		Assert.Equal(12, bolhas());
		gen.destroyTumor(); // the tumor's destroy clip event
		Host.RunFrames(1);
		Assert.True(gen == null && model.activeSelf);
		Assert.NotNull(GameObject.Find("effectDestroyTumor(Clone)"));
		NoErrors();
	}
	// An air enemy's controller, its own flight (J19) held off: the boss and its minion prefab.
	static enemieAir_b Air(GameObject g)
	{
		g.AddComponent<Rigidbody>();
		g.AddComponent<myNum>();
		enemieAir_b e = g.AddComponent<enemieAir_b>();
		e.dropItem_s = g.AddComponent<dropItem>();
		e.timeForStartCorre_v = new float[] { 0.5f, 4 };
		e.vel_v = 50;
		e.enabled = false;
		return e;
	}

	// The boss spawns a minion into each empty slot 2 s apart, holds still until both reach their
	// anchors, respawns one lost, and on its death lets both go around anchors left in place.
	[Fact]
	public void BossKeepsAndRespawnsItsTwoMinions()
	{
		GameObject minion = Stage.Prefab("minion");
		Air(minion);
		Stage.Child(minion, "kickJump").AddComponent<kickJump2>();
		minion.AddComponent<rotationMirror>().tagTarget_v = "";
		segue sg = minion.AddComponent<segue>();
		sg.tagNameTarget_v = "";
		sg.cordenadasEnablex_v = sg.cordenadasEnabley_v = true;
		enemieBossModfy boss = null;
		Host.Layout(() =>
		{
			Stage.Layout();
			Camera.main.transform.parent = GameObject.FindWithTag("smashCamera").transform;
			GameObject b = new GameObject("boss");
			b.transform.position = new Vector3(0, 16, 0);
			boss = b.AddComponent<enemieBossModfy>();
			boss.enemie_s = Air(b);
			boss.enemie_s.entrataFeita_v = true;
			boss.enemie_s.centerPoint_v = Stage.Child(b, "center");
			boss.minion_v = minion;
			// Two parallel arrays with near-identical names: pointMinion_v holds a per-slot int
			// state and pointMiinon_v holds the anchors.
			boss.pointMinion_v = new int[2];
			boss.pointMiinon_v = new Transform[2];
			for (int i = 0; i < 2; i++)
			{
				boss.pointMiinon_v[i] = Stage.Child(b, "pointMinion" + i).transform;
				// With i = 0 and i = 1 this gives x = -6 and x = 6, so the anchors sit 12 apart,
				// one on each side of the boss.
				boss.pointMiinon_v[i].localPosition = new Vector3(i * 12 - 6, 0, 0);
			}
		});
		Host.RunSeconds(2.1f);
		Assert.NotNull(boss.minion_a[0]);
		Assert.Null(boss.minion_a[1]);
		// While the first minion travels to its anchor, the boss's speed reads 0.
		Assert.Equal(0, boss.enemie_s.vel_v);
		Host.RunSeconds(3);
		for (int i = 0; i < 2; i++)
		{
			// A slot reads 1 once its minion has arrived; the arrived minion's segue sensitivity
			// reads 12.
			Assert.Equal(1, boss.pointMinion_v[i]);
			Assert.Equal(12, boss.minion_a[i].GetComponent<segue>().sensibilityx_v);
			Assert.True(Vector3.Distance(boss.minion_a[i].transform.position, boss.pointMiinon_v[i].position) < 5);
		}

		Object.Destroy(boss.minion_a[1]);
		Host.RunSeconds(1);
		Assert.True(boss.minion_a[1] == null);
		Host.RunSeconds(1.1f);
		Assert.NotNull(boss.minion_a[1]);
		// The boss is an enemieAir_b too, so subtracting 1 leaves exactly two minions after the
		// respawn.
		Assert.Equal(2, Object.FindObjectsOfType<enemieAir_b>().Length - 1);
		Host.RunSeconds(1);
		Assert.Equal(1, boss.pointMinion_v[1]);

		boss.desprende_f(); // the boss's death (enemieAir_b.morre_f, IA6)
		// After desprende_f the first anchor has no parent, and the second minion's point is the
		// second anchor's object.
		Assert.Null(boss.pointMiinon_v[0].parent);
		Assert.Same(boss.pointMiinon_v[1].gameObject, boss.minion_a[1].GetComponent<enemieAir_b>().getMyPoint_f());
		NoErrors();
	}
}
