/*
 * Builds the gameplay scene around the player for the J11-J14 tests and tests movement on it.
 * PlayerScene.Lay creates every object and inspector link inside one Host.Layout call and keeps
 * the pieces tests touch in public fields. Build, Landing and Jumping are successive starting
 * points: each calls the previous one, then runs frames or sends input. Landed and Height are the
 * probes the tests assert on. J11MovementTest drives keys, axes and touches through Host and sends
 * animation events by hand with SendMessage on the animator object. It checks the results through
 * Anim.CurrentState, controller flags, velocities and distances from the planet's centre.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// The gameplay scene around the player, as its inspectors hold it: the player prefab (body,
/// gravity, controls, animator "gr/an" with its hitbox, power-up objects), a planet tagged
/// "planeta", the main gameplay object with its HUD, and the camera. Shared by the J11-J14 tests.
/// </summary>
public class PlayerScene
{
	/// <summary>
	/// Most of these fields are assigned in Lay. Tests reach objects through them instead of
	/// searching by name.
	/// </summary>
	public GameObject Player, Planet, Main, Mobile, Hit, Hamer, Broca, Tornado, BarBase, BackEffect;
	public playerControll Pc;
	public player P;
	public gravidade G;
	public dash Dash;
	public an An;
	public Animator Anim;
	public mainGamePlay Game;
	public mainData Data;
	public barr Barr;
	public superAttack Super;
	public anSuperAttack AnSuper;

	static GameObject Obj(string name, Transform parent, string tag = null, Vector3 pos = default(Vector3))
	{
		GameObject g = new GameObject(name);
		if (tag != null) g.tag = tag;
		if (parent != null) g.transform.parent = parent;
		// The position is set after parenting, so pos is relative to the parent, and the default
		// puts the object at its parent's origin.
		g.transform.localPosition = pos;
		return g;
	}
	/// <summary>
	/// Creates the object and switches it off at once, for pieces the scene keeps off until
	/// something activates them.
	/// </summary>
	static GameObject Inactive(string name, Transform parent, string tag = null) { GameObject g = Obj(name, parent, tag); g.SetActive(false); return g; }
	static GameObject Effect(string name)
	{
		GameObject e = new GameObject(name);
		// Every effect prefab gets an "an" child. Lay adds smashPluss children under that child of
		// one of these prefabs.
		Obj("an", e.transform);
		return Host.MakePrefab(e);
	}
	static BoxCollider Box(GameObject g, float size, bool trigger)
	{
		BoxCollider b = g.AddComponent<BoxCollider>();
		b.size = Vector3.one * size;
		b.isTrigger = trigger;
		return b;
	}

	public static PlayerScene Build(bool returning = true)
	{
		// Sets PlayerPrefs "primeiroMenuGamePlay" to 1 unless returning is false, in which case
		// the key is left as it was.
		if (returning) PlayerPrefs.SetInt("primeiroMenuGamePlay", 1);
		PlayerScene s = new PlayerScene();
		Host.Layout(() => s.Lay());
		return s;
	}

	void Lay()
	{
		// The camera rig is tagged "smashCamera", which a camera test uses to find it. Its camera
		// carries an enabled segue and a disabled segueConvencional, both with empty target tags,
		// and the super attack holds both.
		GameObject rig = Obj("cameraRig", null, "smashCamera");
		rig.AddComponent<Animation>();
		GameObject cam = Scenes.Camera();
		cam.transform.parent = rig.transform;
		segue follow = cam.AddComponent<segue>();
		follow.tagNameTarget_v = "";
		segueConvencional follow2 = cam.AddComponent<segueConvencional>();
		follow2.tagNameTarget_v = "";
		follow2.enabled = false;
		GameObject data = Scenes.Data();
		Data = data.GetComponent<mainData>();
		// Three speeds, four attack values, two power-up times and two invincibility times. The
		// fourteen upgrade names pair with the fourteen purchase flags below.
		Data.speeds_v = new float[] { 300, 350, 400 };
		Data.attacks_v = new int[] { 4, 5, 6, 7 };
		Data.powerUpTimes_v = new float[] { 2, 3 };
		Data.invencibilitys_v = new float[] { 1.5f, 2 };
		Data.upgradesNames_v = new string[] { "+Attack", "++Attack", "HyperCombo", "Stompy", "+Stompy", "StompyDiag", "Throw", "+Throw",
			"AirDash", "+Invencibility", "+Resistance1", "+Resistance2", "+Resistance3", "+PowerUp" };
		Data.upgradesComprados_v = new bool[14];
		inputManager keys = data.GetComponent<inputManager>();

		// The planet: radius 5 at the origin, on the planet layer the ground ray looks for.
		Planet = Obj("planeta", null, "planeta");
		Planet.layer = 9;
		Planet.AddComponent<SphereCollider>().radius = 5;
		Obj("hitTexture", Planet.transform);
		Obj("olhoPisca", Planet.transform);

		// The player prefab.
		Player = Obj("Player", null, "Player", new Vector3(0, 8, 0));
		Player.layer = 8;
		Rigidbody body = Player.AddComponent<Rigidbody>();
		Box(Player, 1, false);
		G = Player.AddComponent<gravidade>();
		// Sets the gravity component's velGAir to 5 and altura_v to 1. The controller link lets
		// gravity reach playerControll.
		G.velGAir = 5;
		G.altura_v = 1;
		Pc = Player.AddComponent<playerControll>();
		G.playerControll_s = Pc;
		P = Player.AddComponent<player>();
		Dash = Player.AddComponent<dash>();
		Player.AddComponent<otherRegisterAh>();
		Super = Player.AddComponent<superAttack>();
		// Animator, an, anHamerConfig, anDash and anSuperAttack share the "gr/an" object. A
		// SendMessage on Anim's object therefore reaches every one of them, which is how the tests
		// fire animation events.
		GameObject gr = Obj("gr", Player.transform);
		gr.AddComponent<Animation>();
		GameObject anObj = Obj("an", gr.transform);
		Anim = anObj.AddComponent<Animator>();
		An = anObj.AddComponent<an>();
		anHamerConfig hamerConfig = anObj.AddComponent<anHamerConfig>();
		anDash anDash = anObj.AddComponent<anDash>();
		AnSuper = anObj.AddComponent<anSuperAttack>();
		Hamer = Inactive("hamer", anObj.transform, "hamer");
		GameObject hamerRig = Obj("Hammer_rig", Hamer.transform);
		Animator hamerAn = hamerRig.AddComponent<Animator>();
		// The hitbox starts with an empty name, tagged "hit", one unit to the right. An attack
		// renames it; J12 asserts it becomes "gp_a".
		Hit = Obj("", anObj.transform, "hit", new Vector3(1, 0, 0));
		Box(Hit, 1, true);
		Hit.AddComponent<colliderAtackPlayer>().playerC_s = Pc;
		GameObject malha = Obj("malha", gr.transform);
		malha.AddComponent<Animation>();
		Obj("VisualsGeo_grp", malha.transform).AddComponent<SpriteRenderer>();
		Obj("outline", malha.transform).AddComponent<SpriteRenderer>();
		// The punch arm sits half a unit to the right. It serves as the dash effect's start point,
		// the player's bracoSoco, and the super attack's follow and target geometry.
		GameObject braco = Obj("bracoSoco", anObj.transform, null, new Vector3(0.5f, 0, 0));
		GameObject tornadoEffect = Inactive("tornadoEffect", Player.transform);
		GameObject drillEffect = Inactive("drillEffect", Player.transform);
		GameObject feet = Obj("colliders", Player.transform);
		feet.AddComponent<collidersPlayer>();
		// The feet collider is a 0.5 trigger box carrying collidersPlayer.
		Box(feet, 0.5f, true);
		GameObject dashPunch = Inactive("dashPunchCollider", Player.transform);
		// The dash punch's hit child sits under an inactive parent, tagged "hit" with tags
		// "dashPunch", like the drill's child below.
		GameObject dashPunchHit = Obj("dashPunch", dashPunch.transform, "hit");
		Box(dashPunchHit, 1, true);
		dashPunchHit.AddComponent<tags>().tags_v = new string[] { "dashPunch" };
		dashPunchHit.AddComponent<colliderBroca>();
		dashPunchHit.AddComponent<colliderAtackPlayer>().playerC_s = Pc;

		// Power-ups: hammer, rocket launcher, drill, tornado, asteroid.
		GameObject rocket = Inactive("rocketLancher", Player.transform, "rocketLancher");
		roketLancher rl = rocket.AddComponent<roketLancher>();
		rl.segue_s = rocket.AddComponent<segue>();
		// The launcher follows the player. Its two shot points are named shotEs and shotDi.
		rl.segue_s.target_v = Player;
		rl.an_v = rocket.AddComponent<Animation>();
		rl.ps_v = Obj("ps", rocket.transform).transform;
		rl.pointShot_v = new Transform[] { Obj("shotEs", rocket.transform).transform, Obj("shotDi", rocket.transform).transform };
		Broca = Inactive("broca", Player.transform, "drill");
		addScale brocaScale = Broca.AddComponent<addScale>();
		// addScale is pointed at the drill object itself as the object to deactivate.
		brocaScale.inativeOnScalado_v = Broca;
		GameObject drill = Obj("drill", Broca.transform, "hit");
		Box(drill, 1, true);
		colliderBroca cb = drill.AddComponent<colliderBroca>();
		cb.broca_v = Broca;
		drill.AddComponent<tags>().tags_v = new string[] { "drill" };
		drill.AddComponent<colliderAtackPlayer>().playerC_s = Pc;
		Tornado = Inactive("tornado", Player.transform, "tornado");
		Tornado.AddComponent<Rigidbody>();
		constanteMove move = Tornado.AddComponent<constanteMove>();
		// The tornado carries a constanteMove at speed 500. Its hit child blinks its collider
		// every 0.1 s through activeColliderTornado, linked to that mover.
		move.vel_v = 500;
		GameObject whirl = Obj("tornado", Tornado.transform, "hit");
		Box(whirl, 1, true);
		whirl.AddComponent<dono>();
		activeColliderTornado act = whirl.AddComponent<activeColliderTornado>();
		act.timePisca_v = 0.1f;
		act.cm_s = move;
		Tornado.AddComponent<apontGameObject>().target_v = whirl;
		GameObject asteroid = Inactive("asteroid", Player.transform, "asteroid");

		Pc.inputManager_s = keys;
		Pc.velR = 300;
		Pc.powerJump_v = 10;
		Pc.an_v = Anim;
		Pc.dash_s = Dash;
		Pc.player_s = P;
		Pc.gravidade_s = G;
		Pc.malhaGeoPlayer_v = malha;
		Pc.tornadoEffect_v = tornadoEffect;
		Pc.drillEffect_v = drillEffect;
		Pc.roketLancher_s = rl;
		Pc.maxDisSmashLimit_v = 7;
		Pc.planetaDistanceKickJump_v = 6;
		Pc.distancePlanetaApEnable_v = 6;
		Dash.pc_s = Pc;
		Dash.inputManager_s = keys;
		Dash.forceDash_v = 600;
		Dash.dashPunchCollider_v = dashPunch;
		Dash.pointStartEffect_v = braco.transform;
		Dash.effectPunch_v = Host.MakePrefab(new GameObject("dashPunchEffect"));
		Obj("an", Dash.effectPunch_v.transform).AddComponent<anDashEffect>();
		anDash.pc_s = Pc;
		anDash.dash_s = Dash;
		anDash.dash_v = Effect("dashEffect");
		An.collider_v = Hit.GetComponent<Collider>();
		An.playerC_s = Pc;
		An.superAttack_s = Super;
		Vector3[] at = new Vector3[7], size = new Vector3[7];
		// Seven entries each, all Vector3.right and Vector3.one. One array instance is shared by
		// the ground, air and hammer configurations, and the strong, smash and charge settings are
		// single vectors.
		for (int i = 0; i < 7; i++) { at[i] = Vector3.right; size[i] = Vector3.one; }
		An.configPositionCollider_gp = An.configPositionCollider_ap = An.configPositionCollider_hamer = at;
		An.configScaleCollider_gp = An.configScaleCollider_ap = An.configScaleCollider_hamer = size;
		An.configScaleCollider_strong = An.configScaleCollider_smash = An.configScaleCollider_strongCharge = Vector3.one;
		An.configPositionCollider_strong = An.configPositionCollider_strongCharge = Vector3.right;

		P.mainData_s = Data;
		P.camera_v = follow;
		P.playerC_s = Pc;
		P.bracoSoco_v = braco;
		P.hamerAn_v = hamerAn;
		P.brocaScale_v = brocaScale;
		// Power-ups are listed in the order hammer, rocket launcher, drill, tornado, asteroid.
		P.powerUps_v = new GameObject[] { Hamer, rocket, Broca, Tornado, asteroid };
		P.lifesGr_v = new GameObject[6];
		P.lifesPluss_v = new GameObject[6];
		// Six active hearts and six inactive "plus" hearts, at the root.
		for (int i = 0; i < 6; i++) { P.lifesGr_v[i] = Obj("heart" + i, null); P.lifesPluss_v[i] = Inactive("heartPlus" + i, null); }
		P.getPower_v = Effect("getPower");
		P.getLifePoint = Effect("lifePoint");
		P.endHamerEffect_v = Effect("endHamer");
		P.effectSmashCharge_v = Effect("smashCharge");
		// All four hit-effect fields share one prefab.
		P.hitEffectUp_v = P.hitEffectUp2_v = P.hitEffectSmash_v = P.hitEffectSmashPunch_v = Effect("hitEffect");
		P.smashPluss_v = Effect("smashPluss");
		// Adds smashPluss, smashPlussEs and smashPlussDi under the smashPluss prefab's "an" child.
		foreach (string n in new[] { "smashPluss", "smashPlussEs", "smashPlussDi" }) Obj(n, P.smashPluss_v.transform.Find("an"));
		// Two missile prefabs, Di and Es. Each has a body, gravity at altura_v 0.3, a
		// playAnimation with watSeconds -1, a dono, and a trigger child tagged "hit" with the
		// parent's name that apontGameObject targets. The Es side reuses the Di start effect.
		foreach (string side in new[] { "Di", "Es" })
		{
			GameObject missel = new GameObject("missel" + side);
			missel.AddComponent<Rigidbody>();
			missel.AddComponent<gravidade>().altura_v = 0.3f;
			playAnimation flight = missel.AddComponent<playAnimation>();
			flight.watSeconds = -1;
			flight.objAnimation = missel.AddComponent<Animation>();
			missel.AddComponent<dono>();
			GameObject head = Obj("missel" + side, missel.transform, "hit");
			Box(head, 0.5f, true);
			head.AddComponent<apontGameObject>();
			missel.AddComponent<apontGameObject>().target_v = head;
			if (side == "Di") { P.misselObjDi_v = Host.MakePrefab(missel); P.effectStartMisselDi_v = Effect("startMissel"); }
			else { P.misselObjEs_v = Host.MakePrefab(missel); P.effectStartMisselEs_v = P.effectStartMisselDi_v; }
		}
		P.audioHit_v = new GameObject[5];
		// Five hit sounds, hit0..hit4. The other sound fields below share one prefab per group.
		for (int i = 0; i < 5; i++) P.audioHit_v[i] = Scenes.SoundPrefab("hit" + i, 0.2f);
		P.audioBounce_v = P.audioJumpA_v = P.audioWooshA_v = P.audioWooshB_v = P.audioImpactA_v = Scenes.SoundPrefab("sfx", 0.2f);
		P.audioCollectLifePoint_v = P.audioCrommoCollect_v = P.audioMpCollect_v = Scenes.SoundPrefab("collect", 0.2f);

		// The HUD power-up bar registers itself on the player.
		BarBase = Inactive("barrXPowerBase", null);
		Barr = Host.NewUIObject("barrXPower").AddComponent<barr>();
		Barr.targetBaseBar_v = BarBase;

		// The super attack: camera hand-over, its collider and the background effect.
		Super.inputManager_s = keys;
		Super.segueSuperAttack_s = follow2;
		Super.cameraSegue_s = follow;
		Super.geoSegueInSuperAttack_v = braco;
		Super.playerC_s = Pc;
		Super.player_s = P;
		// The super attack's collider starts inactive, tagged "hit", under the player.
		Super.superAttackCollider_v = Inactive("superAttackCollider", Player.transform, "hit");
		Super.gravidade_s = G;
		Super.rg_v = body;
		AnSuper.playerC_s = Pc;
		AnSuper.player_s = P;
		AnSuper.geoTarget_v = braco.transform;
		AnSuper.coracaoPlaneta_v = Obj("coracaoPlaneta", null);
		// Four of the super attack's effect fields share one prefab.
		AnSuper.effectEnergy_v = AnSuper.effectJump_v = AnSuper.effectSuperCharge_v = AnSuper.effectSuperSmashAttack_v = Effect("superEffect");
		AnSuper.effectSuperDive_v = Effect("superDive");
		AnSuper.soundChargeA_v = AnSuper.soundUltraWooshA_v = AnSuper.soundUltraWooshB_v = AnSuper.soundHitC_v = AnSuper.soundRocketB_v = Scenes.SoundPrefab("ultra", 0.2f);
		BackEffect = Obj("backGroundEffect", null, "backGroundEffect");
		BackEffect.AddComponent<SpriteRenderer>();
		// paralaxOfSet starts disabled. J12 checks that the super attack's events switch it on and
		// off again.
		BackEffect.AddComponent<paralaxOfSet>().enabled = false;
		BackEffect.AddComponent<fadeMaterial>();
		GameObject tema = Obj("temaCurto", null, "temaCurto");
		tema.AddComponent<AudioSource>();
		temaCurto tc = tema.AddComponent<temaCurto>();
		tc.audio_v = new AudioClip[] { Scenes.Clip("tema", 0.5f) };
		// temaCurto plays one 0.5 s clip. A second AudioSource on the same object serves as its
		// musicaPrincipal_s.
		tc.musicaPrincipal_s = tema.AddComponent<AudioSource>();

		// Touch controls: on the mobile object, which only mobile builds switch on.
		Mobile = Inactive("controlesMobile", null);
		controlesIphone touch = Mobile.AddComponent<controlesIphone>();
		touch.PC_s = Pc;
		touch.player_s = P;
		Pc.cm_s = touch;
		// Both swipe readers need at least 30 pixels vertically. The tests' swipes move 100.
		touch.minSwipeDistY = 30;
		SwipeDetector swipe = Mobile.AddComponent<SwipeDetector>();
		swipe.PC_s = Pc;
		swipe.minSwipeDistY = 30;
		// Each arrow is a GUITexture. A test gives setaDi a 100x100 pixelInset so that a touch at
		// (50, 50) lands on it.
		touch.setaEs = Obj("setaEs", Mobile.transform).AddComponent<GUITexture>();
		touch.setaDi = Obj("setaDi", Mobile.transform).AddComponent<GUITexture>();
		touch.atack = Obj("atack", Mobile.transform).AddComponent<GUITexture>();

		// The gameplay object with the HUD it reads.
		Main = Obj("mainGamePlay", null, "mainGamePlay");
		Game = Main.AddComponent<mainGamePlay>();
		Main.AddComponent<achievments>();
		Game.mainData_s = Data;
		Game.inputManager_s = keys;
		// noGUI_v is set to true and goldySecondsStart to 100.
		Game.noGUI_v = true;
		Game.goldySecondsStart = 100;
		P.main_s = Game;
		// These HUD objects are created only with names and tags.
		Obj("xpowerFill", null, "xpowerFill");
		Obj("mainBackGround", null, "mainBackGround");
		Obj("countWave", null);
		GameObject wave = Inactive("waveControll", null);
		// A single inactive waveControll with one wave of 10 MP is the game's only wave
		// controller.
		wave.AddComponent<waveControll>().maxMpWave_v = new int[] { 10 };
		Game.waveC_s = new waveControll[] { wave.GetComponent<waveControll>() };
		GameObject txt = Host.NewUIObject("txtMpCount");
		txt.AddComponent<Text>();
		txt.AddComponent<Animator>();
		Game.instrucoes_v = Obj("instrucoes", null).AddComponent<SpriteRenderer>();
		Game.objInativadorDeControle_v = Inactive("inativadorDeControle", null);
		Game.screenRed_v = Inactive("screenRed", null);
		Game.gameOver_v = Inactive("gameOver", null);
		Game.addEnemie_v = Inactive("addEnemie", null);
		Game.updateSkillsSombra_v = Inactive("updateSkillsSombra", null);
		Game.updateSkills_v = Inactive("updateSkills", null);
		// The upgrade panel gets the save data and empty price and ownership arrays.
		Game.updateSkills_v.AddComponent<upgradeAvaliable>().mainData_s = Data;
		Game.updateSkills_v.GetComponent<upgradeAvaliable>().precos_v = new Text[0];
		Game.updateSkills_v.GetComponent<upgradeAvaliable>().checkPreco_s = new checkItemPosse[0];
		// barrPP sits under barrPPBase. The base gets an Animation, the bar an Animator, and the
		// bar's transform is what the game scales.
		GameObject pp = Obj("barrPP", Obj("barrPPBase", null).transform);
		pp.transform.parent.gameObject.AddComponent<Animation>();
		pp.AddComponent<Animator>();
		Game.barrPPScale_v = pp.transform;
		Game.AnPiscadaVermelhaMpCounterHeall_v = Obj("mpCounterHeall", null).AddComponent<Animation>();
		Game.mpHeallAnt_v = Obj("mpHeall", null).AddComponent<Animator>();
		GameObject music = Obj("music", null);
		Game.music_s = music.AddComponent<musicPlayRandom>();
		Game.music_s.source_v = music.AddComponent<AudioSource>();
		// The random music player is linked but disabled.
		Game.music_s.enabled = false;
		// The game holds the touch-control object as its mobile-only object.
		Game.objsActiveOnMobile_v = Mobile;
		GameObject counter = Obj("mpCounter", null, "mpCounter");
		mpCouterAnimNewUpgrade mpc = counter.AddComponent<mpCouterAnimNewUpgrade>();
		mpc.anim_v = counter.AddComponent<Animation>();
		mpc.semMpInactive_v = Obj("semMp", null, "mpCounterPiscaSemMp");
		mpc.semMpInactive_v.AddComponent<Animator>();
		mpc.semMpInactive_v.AddComponent<Animation>();
	}

	// The ground ray found the planet and the controller counts the player as landed.
	public bool Landed { get { return G.groundedPlaneta_v && Pc.grounded_v; } }
	/// <summary>
	/// Distance from the planet's centre. It is about 5.5 at rest, and the tests read values above
	/// 6.5 as being in the air.
	/// </summary>
	public float Height { get { return Vector3.Distance(Player.transform.position, Planet.transform.position); } }

	// Lays out the scene and lets the player fall onto the planet.
	public static PlayerScene Landing(bool returning = true)
	{
		PlayerScene s = Build(returning);
		Host.RunSeconds(1.5f);
		// Callers start from a grounded player and must still send "amortece" themselves.
		Assert.True(s.Landed);
		return s;
	}

	// Landed with this smash level, the landing clip's end sent, then 0.3 s into a jump.
	public static PlayerScene Jumping(int smash)
	{
		// The smash level is stored before the scene is built.
		PlayerPrefs.SetInt("smash", smash);
		PlayerScene s = Landing();
		s.Anim.SendMessage("amortece");
		Host.Tap(KeyCode.UpArrow);
		Host.RunSeconds(0.3f);
		return s;
	}
}

public class J11MovementTest : EngineTest
{
	[Fact]
	public void GravityLandsThePlayerWhoJumpsDashesRunsAndSwipes()
	{
		// A fresh scene, not yet landed: the test waits the same 1.5 s Landing uses and checks the
		// resting height is between 5.5 and 6.
		PlayerScene s = PlayerScene.Build();
		Host.RunSeconds(1.5f);
		Assert.True(s.Landed);
		Assert.InRange(s.Height, 5.5f, 6f);
		// "amortece" is sent after every landing in these tests, before the next input.
		s.Anim.SendMessage("amortece");

		Host.Tap(KeyCode.UpArrow);
		Host.RunSeconds(0.3f);
		// 0.3 s after the tap the controller is no longer grounded and the centre is past 6.5. Two
		// more seconds bring it back down.
		Assert.False(s.Pc.grounded_v);
		Assert.True(s.Height > 6.5f, "jumped to " + s.Height);
		Host.RunSeconds(2f);
		Assert.True(s.Landed);
		s.Anim.SendMessage("amortece");

		// A double tap to the left dashes that way, faster than a run.
		foreach (float x in new[] { -1f, 0f, -1f }) { Host.SetAxis("MovePlayer", x); Host.RunFrames(1); }
		Host.SetAxis("MovePlayer", 0);
		Host.RunFrames(1);
		Assert.True(s.Pc.getDash_f());
		Assert.Equal("dash", s.Anim.CurrentState);
		// Movement begins only with startDashMove. Two frames later the x velocity is below -10,
		// leftwards.
		s.Anim.SendMessage("startDashMove");
		Host.RunFrames(2);
		Assert.True(s.Player.rigidbody.velocity.x < -10f, "dash " + s.Player.rigidbody.velocity);
		// These two events end the dash. Half a second later getDashmove_f reports no dash move.
		s.Anim.SendMessage("endDashMove");
		s.Anim.SendMessage("endDashAn");
		Host.RunSeconds(0.5f);
		Assert.False(s.Dash.getDashmove_f());

		// On a touch screen a swipe up jumps.
		s.Mobile.SetActive(true);
		// The touch starts at y 100 and moves to 200, 100 pixels up, over the 30-pixel minimum.
		// Mobile is on only for those frames.
		Host.SetTouches(new Touch { phase = TouchPhase.Began, position = new Vector2(200, 100) });
		Host.RunFrames(1);
		Host.SetTouches(new Touch { phase = TouchPhase.Moved, position = new Vector2(200, 200) });
		Host.RunFrames(1);
		Host.SetTouches();
		s.Mobile.SetActive(false);
		Host.RunSeconds(0.2f);
		Assert.True(s.Height > 6.5f, "swiped to " + s.Height);
		Host.RunSeconds(2f);
		Assert.True(s.Landed);
		s.Anim.SendMessage("amortece");

		// The move axis runs him along the planet, turning his feet toward its centre.
		float x0 = s.Player.transform.position.x;
		// Half a second at axis 1 must move x by more than 2. The player's up vector must tilt
		// right by more than 0.2 as he goes round the sphere, and he must still count as landed.
		Host.SetAxis("MovePlayer", 1);
		Host.RunSeconds(0.5f);
		Host.SetAxis("MovePlayer", 0);
		Assert.Equal("playerRun", s.Anim.CurrentState);
		Assert.True(s.Player.transform.position.x > x0 + 2f, "ran " + s.Player.transform.position);
		Assert.True(s.Player.transform.up.x > 0.2f, "turned " + s.Player.transform.up);
		Assert.True(s.Landed);
		NoErrors();
	}

	[Fact]
	public void HighJumpPressDivesIntoASmashAndDashKeyAndTouchArrowsMove()
	{
		// Smash level 1, 0.3 s into a jump. A second UpArrow tap in the air starts the smash:
		// smash_v is set, the state is "antiSmash", and the height holds to two decimals for 0.2
		// s.
		PlayerScene s = PlayerScene.Jumping(1);
		Host.Tap(KeyCode.UpArrow);
		Host.RunFrames(2);
		Assert.True(s.Pc.smash_v);
		Assert.Equal("antiSmash", s.Anim.CurrentState);
		float held = s.Height;
		Host.RunSeconds(0.2f);
		Assert.Equal(held, s.Height, 2);
		// startSmash begins the dive. Within 0.5 s he lands in "ladingSmash", and endSmash clears
		// smash_v.
		s.Anim.SendMessage("startSmash");
		Assert.Equal("diveSmash", s.Anim.CurrentState);
		Host.RunSeconds(0.5f);
		Assert.True(s.Landed);
		Assert.Equal("ladingSmash", s.Anim.CurrentState);
		s.Anim.SendMessage("endSmash");
		Assert.False(s.Pc.smash_v);
		s.Anim.SendMessage("amortece");
		Host.RunFrames(2);

		// With single-button dash on, the dash key dashes.
		mainData.setSingleButtonDash_f(1);
		try
		{
			Host.Tap(KeyCode.Q);
			Host.RunFrames(2);
			Assert.True(s.Pc.getDash_f());
			Assert.Equal("dash", s.Anim.CurrentState);
		}
		finally { mainData.setSingleButtonDash_f(0); }
		s.Anim.SendMessage("endDashAn");
		Host.RunSeconds(0.3f);

		// A finger held on the right arrow runs right.
		s.Mobile.SetActive(true);
		// The inset rect (0, 0, 100, 100) contains the touch at (50, 50). Holding it sets touch_v
		// and ipn to 1 and runs him more than one unit right.
		s.Mobile.transform.Find("setaDi").GetComponent<GUITexture>().pixelInset = new Rect(0, 0, 100, 100);
		float x0 = s.Player.transform.position.x;
		Host.SetTouches(new Touch { phase = TouchPhase.Stationary, position = new Vector2(50, 50) });
		Host.RunSeconds(0.3f);
		Assert.True(s.P.touch_v);
		Assert.Equal(1f, s.Pc.ipn);
		Assert.Equal("playerRun", s.Anim.CurrentState);
		Assert.True(s.Player.transform.position.x > x0 + 1f);
		NoErrors();
	}

	[Fact]
	public void EnemyHeadsBounceSwipeDownSmashesAndGiraZonesHoldThePlayer()
	{
		PlayerScene s = PlayerScene.Landing();
		s.Anim.SendMessage("amortece");
		GameObject head = null, gira = null;
		Host.Layout(() =>
		{
			head = new GameObject("head");
			head.tag = "colliderHeadEnemie";
			// The head sits at height 8.5, directly above the landed player. It is a solid box
			// tagged colliderHeadEnemie, and the jump must hit it with an upward speed above 15.
			head.transform.position = new Vector3(0, 8.5f, 0);
			head.AddComponent<BoxCollider>();
		});

		// Jumping into an enemy's head collider bounces the player on.
		Host.Tap(KeyCode.UpArrow);
		Host.RunSeconds(0.3f);
		Assert.True(s.Player.rigidbody.velocity.y > 15f, "bounce " + s.Player.rigidbody.velocity);
		// The head is destroyed so it does not stop the player later in the test.
		Object.Destroy(head);

		// A swipe down in the air starts the smash.
		Host.RunSeconds(0.2f);
		s.Mobile.SetActive(true);
		// The swipe goes from y 300 down to 200 while he is still in the air, which starts the
		// smash.
		Host.SetTouches(new Touch { phase = TouchPhase.Began, position = new Vector2(200, 300) });
		Host.RunFrames(1);
		Host.SetTouches(new Touch { phase = TouchPhase.Moved, position = new Vector2(200, 200) });
		Host.RunFrames(1);
		Host.SetTouches();
		s.Mobile.SetActive(false);
		Assert.True(s.Pc.smash_v);
		Assert.Equal("antiSmash", s.Anim.CurrentState);
		s.Anim.SendMessage("startSmash");
		Host.RunSeconds(1f);
		Assert.True(s.Landed);
		s.Anim.SendMessage("endSmash");
		s.Anim.SendMessage("amortece");

		// A gira zone stops the player, pushes him and keeps him from moving.
		Host.Layout(() =>
		{
			gira = new GameObject("gira");
			// A trigger zone at the player's position pushes with (0, 20000) and sets imovel_v.
			// Within 3 frames, despite axis 1, the controller is immovable, ipn is 0 and he rises
			// more than 0.1.
			gira.transform.position = s.Player.transform.position;
			gira.AddComponent<BoxCollider>().isTrigger = true;
			colliderGira g = gira.AddComponent<colliderGira>();
			g.force_v = new Vector2(0, 20000);
			g.imovel_v = true;
		});
		Host.SetAxis("MovePlayer", 1);
		float h = s.Height;
		Host.RunFrames(3);
		Assert.True(s.Pc.imovel_v);
		Assert.Equal(0f, s.Pc.ipn);
		Assert.True(s.Height > h + 0.1f, "pushed to " + s.Height);
		NoErrors();
	}

	[Fact]
	public void CameraEasesSlowlyNearTheCentreAndFullyInTheAir()
	{
		PlayerScene s = PlayerScene.Landing();
		s.Anim.SendMessage("amortece");
		suavisarCamera smooth = null;
		Host.Layout(() =>
		{
			GameObject rig = GameObject.FindWithTag("smashCamera");
			smooth = rig.AddComponent<suavisarCamera>();
			smooth.s = Camera.main.GetComponent<segue>();
			smooth.mr_s = rig.AddComponent<mirrorRotation>();
			smooth.center_v = new GameObject("center").transform;
			// The centre is 1.2 units right of the player. Grounded, sensibilityx_v becomes 1.2 ×
			// 0.2 = 0.24 to three decimals.
			smooth.center_v.position = s.Player.transform.position + new Vector3(1.2f, 0, 0);
		});
		Host.RunFrames(2);
		Assert.Equal(1.2f * 0.2f, smooth.s.sensibilityx_v, 3);
		Host.Tap(KeyCode.UpArrow);
		// 0.1 s into a jump, distanceX is under 2 and both the follow and the mirror rotation take
		// it in full.
		Host.RunSeconds(0.1f);
		Assert.True(smooth.distanceX < 2f);
		Assert.Equal(smooth.distanceX, smooth.s.sensibilityx_v, 3);
		Assert.Equal(smooth.distanceX, smooth.mr_s.sens, 3);
		NoErrors();
	}
}
