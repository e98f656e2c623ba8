/*
 * Drives a set of small scene components through the Host engine and checks their effects frame by
 * frame. Each test builds its scene inside Host.Layout, keeps references in locals declared
 * outside the callback, and then advances time with RunFrames or RunSeconds before asserting. The
 * timing arithmetic in the asserts assumes a step of 0.02 s per frame, so RunSeconds(0.1f) is five
 * frames. The helpers create named objects at a given x, register prefabs, and count objects by
 * exact name, which is how clones named "(Clone)" are tallied. Every test ends with NoErrors from
 * the EngineTest base.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class J26EffectsTest : EngineTest
{
	/// <summary>
	/// Creates a bare named object placed at (x, 0, 0), so spawn and follow positions in the
	/// asserts can be read off the x argument.
	/// </summary>
	static GameObject Obj(string name, float x = 0)
	{
		GameObject g = new GameObject(name);
		g.transform.position = new Vector3(x, 0, 0);
		return g;
	}

	/// <summary>
	/// Registers a fresh object as a prefab through Host.MakePrefab, so components can copy it and
	/// the copies appear under the name plus "(Clone)".
	/// </summary>
	static GameObject Prefab(string name) { return Host.MakePrefab(new GameObject(name)); }

	/// <summary>
	/// Counts the Transforms returned by FindObjectsOfType whose object name matches exactly; spawn
	/// counts such as two sparks rely on this.
	/// </summary>
	static int Count(string name)
	{
		int n = 0;
		foreach (Transform t in Object.FindObjectsOfType<Transform>()) if (t.gameObject.name == name) n++;
		return n;
	}

	// A scene's effects: switched on after a delay, spawned, blinking, fading, following, turning,
	// moving and an animation played late; each does over frames what its name says.
	[Fact]
	public void EffectsSwitchSpawnBlinkFadeFollowRotateAndPlayOverFrames()
	{
		// Assigned inside the Layout callback and read afterwards, so they are declared out here.
		GameObject hidden = null, target = null;
		Host.Layout(() =>
		{
			hidden = Obj("hidden");
			hidden.SetActive(false);
			activeObj on = Obj("switch").AddComponent<activeObj>();
			on.obj_v = hidden; on.seconds_v = 0.5f;
			aciveInTime group = Obj("group").AddComponent<aciveInTime>();
			group.objs_v = new GameObject[] { Obj("piece0"), Obj("piece1") };
			foreach (GameObject g in group.objs_v) g.transform.parent = group.transform;
			// Both pieces get the same timing window of 0.1 to 0.2, yet the asserts at the end
			// expect piece0 unparented and piece1 still present once the group is gone.
			group.timerActive_v = new Vector2[] { new Vector2(0.1f, 0.2f), new Vector2(0.1f, 0.2f) };
			addObjInTime spawner = Obj("spawner", 3).AddComponent<addObjInTime>();
			// Spawning in its own position at x = 3 with looping on; at 0.3 s each, two sparks are
			// expected by 0.64 s, at 0.3 and 0.6.
			spawner.objAdd_v = Prefab("spark"); spawner.secondsAdd_v = 0.3f; spawner.addInMyPosition_v = true; spawner.loopAdd_v = true;
			pisca blink = Obj("blink").AddComponent<pisca>();
			blink.gameObject.AddComponent<MeshRenderer>();
			blink.frequence_v = 0.2f; blink.maxPisca_v = 2;
			GameObject smoke = Obj("smoke");
			smoke.AddComponent<SpriteRenderer>();
			smoke.AddComponent<fadeSprite>().vel_v = 2;
			target = Obj("target", 4);
			target.tag = "Player";
			segueInstantaneo stuck = Obj("stuck").AddComponent<segueInstantaneo>();
			stuck.target_v = target.transform;
			segueConvencional follower = Obj("follower").AddComponent<segueConvencional>();
			follower.target_v = target; follower.cordenadasEnablex_v = true; follower.sensibilityx_v = 5; follower.tagNameTarget_v = "";
			Obj("eye").AddComponent<lookTarget>().target_v = "Player";
			Obj("wheel").AddComponent<rotate>().vel_v = new Vector3(0, 0, 90);
			Obj("shot").AddComponent<translate>().vel_v = 2;
			playAnimation late = Obj("late").AddComponent<playAnimation>();
			late.gameObject.AddComponent<Animation>();
			// "boom" is the clip expected as PlayingClip once about 0.3 s have passed.
			late.watSeconds = 0.3f; late.name = "boom";
		});
		GameObject smokeObj = GameObject.Find("smoke");
		Renderer blinkR = GameObject.Find("blink").renderer;
		// Two frames are enough for the stuck follower to sit on the target at x = 4, for the
		// blink renderer to be switched off and for both pieces to be gone.
		Host.RunFrames(2);
		Assert.False(blinkR.enabled);
		Assert.False(GameObject.Find("piece0") || GameObject.Find("piece1"));
		Assert.Equal(new Vector3(4, 0, 0), GameObject.Find("stuck").transform.position);
		Assert.Equal(new Vector3(-1, 0, 0), GameObject.Find("eye").transform.up);
		// Brings the clock to 2 + 5 = 7 frames, where the blink is expected back on.
		Host.RunSeconds(0.1f);
		Assert.True(blinkR.enabled);
		// Now at 22 frames, about 0.44 s, past the 0.3 s delay of the late animation, while the
		// smoke's alpha is expected under 0.2.
		Host.RunSeconds(0.3f);
		Assert.Equal("boom", GameObject.Find("late").animation.PlayingClip);
		Assert.True(smokeObj.GetComponent<SpriteRenderer>().color.a < 0.2f);
		// Total frames are now 2 + 5 + 15 + 10 = 32, the count the rotation and translation checks
		// below use.
		Host.RunSeconds(0.2f);
		// Unity-style == null is true for a destroyed object, so this checks that the faded smoke
		// was removed rather than only hidden.
		Assert.True(smokeObj == null);
		Assert.True(hidden.activeSelf);
		Assert.False(GameObject.Find("group"));
		Assert.Null(GameObject.Find("piece0").transform.parent);
		Assert.True(GameObject.Find("piece1"));
		Assert.True(blinkR.enabled);
		// The blink component is expected to have removed itself after its maxPisca of 2 blinks,
		// leaving the renderer on.
		Assert.Null(blinkR.GetComponent<pisca>());
		Assert.Equal(2, Count("spark(Clone)"));
		Assert.Equal(3, GameObject.Find("spark(Clone)").transform.position.x);
		// 32 frames of 0.02 s so far.
		Assert.Equal(32 * 0.02f * 90, GameObject.Find("wheel").transform.eulerAngles.z, 1);
		// 32 × 0.02 × 2 = 1.28 units along x, checked to three places.
		Assert.Equal(32 * 0.02f * 2, GameObject.Find("shot").transform.position.x, 3);
		Assert.Equal(4, GameObject.Find("follower").transform.position.x, 0);
		NoErrors();
	}

	// Switches follow their object's enable and disable, or act once after seconds or frames.
	[Fact]
	public void SwitchesFollowEnableDisableOrActAfterTime()
	{
		// Locals filled during Layout so that enable and disable can be toggled and checked from
		// outside.
		GameObject panel = null, lamp = null, lamp2 = null, lamp3 = null;
		Image img = null;
		rotate spin = null, spin3 = null;
		translate move = null;
		Host.Layout(() =>
		{
			lamp = Obj("lamp"); lamp.SetActive(false);
			img = Host.NewUIObject("img").AddComponent<Image>(); img.enabled = false;
			spin = Obj("spin").AddComponent<rotate>(); spin.enabled = false;
			panel = Obj("panel");
			panel.SetActive(false);
			activeOnActive a = panel.AddComponent<activeOnActive>();
			a.target_v = lamp; a.enableTargetOnEnable_v = true; a.disableTargetOnDisable_v = true;
			enableImageOnEnable ei = panel.AddComponent<enableImageOnEnable>();
			ei.enableI_v = new[] { img }; ei.enabled_v = new[] { true };
			enalbeOrDisableScrOnStart es = panel.AddComponent<enalbeOrDisableScrOnStart>();
			es.scrTargetOnEnable_v = new MonoBehaviour[] { spin }; es.enableOnEnable_v = new[] { true };
			es.scrTargetOnDisable_v = new MonoBehaviour[] { spin }; es.enableOnDisable_v = new[] { false };
			lamp2 = Obj("lamp2"); lamp3 = Obj("lamp3"); lamp3.SetActive(false);
			move = Obj("move").AddComponent<translate>();
			spin3 = Obj("spin3").AddComponent<rotate>(); spin3.enabled = false;
			GameObject timer = Obj("timer");
			activeScr s = timer.AddComponent<activeScr>();
			s.scr = move; s.obj = lamp2; s.time = 0.2f; s.activeScr_v = false; s.activeObj_v = false;
			enableScrInTime e = timer.AddComponent<enableScrInTime>();
			e.scr = spin3; e.time_v = 0.2f;
			activeTimeUpdate t = timer.AddComponent<activeTimeUpdate>();
			t.obj_v = lamp3; t.active_v = true; t.destroyThis_v = true;
		});
		// One frame lets Start run on everything before the panel is switched by hand; the timers
		// count from that Start.
		Host.RunFrames(1);
		panel.SetActive(true);
		Assert.True(lamp.activeSelf && img.enabled && spin.enabled);
		// Disabling the panel turns the lamp off and spin back off, while img stays enabled
		// because only an enable list is given for it.
		panel.SetActive(false);
		Assert.False(lamp.activeSelf || spin.enabled);
		// After ten frames, 0.18 s after Start, none of the 0.2 s timers has fired yet.
		Host.RunFrames(9);
		Assert.False(lamp3.activeSelf);
		Assert.True(move.enabled && lamp2.activeSelf && !spin3.enabled);
		// Frame 11, 0.2 s after Start.
		Host.RunFrames(1);
		Assert.True(lamp3.activeSelf);
		Assert.Null(GameObject.Find("timer").GetComponent<activeTimeUpdate>());
		// activeScr was set with activeScr_v and activeObj_v false, so on firing it disables move
		// and deactivates lamp2, and is then gone from the timer object.
		Assert.False(move.enabled || lamp2.activeSelf);
		Assert.True(spin3.enabled);
		Assert.Null(GameObject.Find("timer").GetComponent<activeScr>());
		NoErrors();
	}

	// Spawners place their copy as set, destroyers remove their object or component, leaving a
	// replacement in the same parent or shrinking away first.
	[Fact]
	public void SpawnersPlaceCopiesAndDestroyersRemoveTheirObjects()
	{
		// Kept outside the callback so the spawners' effects can be checked against them.
		GameObject onEnable = null, holder = null, other = null, linked = null, shrink = null;
		BoxCollider box = null;
		destroy byHand = null;
		Host.Layout(() =>
		{
			// A camera tagged MainCamera at z = -10 supplies the z expected for the far child,
			// which is set with zCamera.
			Obj("Main Camera").AddComponent<Camera>().gameObject.tag = "MainCamera";
			GameObject.Find("Main Camera").transform.position = new Vector3(0, 0, -10);
			add later = Obj("later").AddComponent<add>();
			later.objAdd_v = Prefab("puff"); later.secondsAdd_v = 0.1f; later.positionAdd_v = new Vector3(1, 2, 0);
			later.targetScale_v = Obj("big").transform; later.targetScale_v.localScale = new Vector3(2, 2, 2);
			// Spawns on each enable in its own position, x = 7; toggling it off and on later gives
			// the second copy.
			add now = (onEnable = Obj("onEnable", 7)).AddComponent<add>();
			now.objAdd_v = Prefab("flash"); now.onEnable_v = true; now.addInMyPosition_v = true;
			addChild kid = Obj("parentA", 5).AddComponent<addChild>();
			kid.child_v = Prefab("kid"); kid.position_v = new Vector3(0, 1, 0);
			addChild far = Obj("parentB", 6).AddComponent<addChild>();
			// childParent_v false keeps the far copy unparented, and its expected position takes x
			// from parentB at 6 and z from the camera at -10.
			far.child_v = Prefab("far"); far.childParent_v = false; far.zCamera = true;
			other = Obj("other");
			addChild2 k2 = Obj("spawn2", 8).AddComponent<addChild2>();
			k2.target_v = Prefab("kid2"); k2.parent_v = other.transform; k2.addOnStart_v = true;
			holder = Obj("holder");
			destroy d = Obj("crate", 3).AddComponent<destroy>();
			d.transform.parent = holder.transform;
			// When the crate goes after 0.2 s, debris is expected to appear in the crate's parent,
			// holder, at the crate's x of 3.
			d.seconds_v = 0.2f; d.addOnDestroy_v = Prefab("debris"); d.addOnDestroyParentObjtDestroyParent_v = true;
			(byHand = Obj("mine").AddComponent<destroy>()).seconds_v = -1;
			box = Obj("box").AddComponent<BoxCollider>();
			destroyComponent dc = box.gameObject.AddComponent<destroyComponent>();
			dc.cmp_v = box; dc.seconds_v = 0.1f;
			linked = Obj("linked");
			desaparece des = (shrink = Obj("shrink")).AddComponent<desaparece>();
			// Shrinking is expected to reach half scale by about 0.16 s and to take linked with it
			// when the shrink object disappears.
			des.velReduz = 0.25f; des.time = 0.1f; des.destroyobjOnDesaparece_v = linked;
		});
		Host.RunFrames(1);
		byHand.destroyObj();   // no timer: a hit's own call
		onEnable.SetActive(false);
		onEnable.SetActive(true);
		// One flash from the first enable at start and one from the re-enable just above.
		Assert.Equal(2, Count("flash(Clone)"));
		Assert.Equal(7, GameObject.Find("flash(Clone)").transform.position.x);
		// The parent at x = 5 plus the offset (0, 1, 0) gives (5, 1, 0); addChild is then expected
		// to be removed from parentA.
		Assert.Equal(new Vector3(5, 1, 0), GameObject.Find("kid(Clone)").transform.position);
		Assert.Same(GameObject.Find("parentA").transform, GameObject.Find("kid(Clone)").transform.parent);
		Assert.Null(GameObject.Find("parentA").GetComponent<addChild>());
		Assert.Equal(new Vector3(6, 0, -10), GameObject.Find("far(Clone)").transform.position);
		Assert.Same(other.transform, GameObject.Find("kid2(Clone)").transform.parent);
		Assert.Equal(8, GameObject.Find("kid2(Clone)").transform.position.x);
		// Clock now at 8 frames, 0.16 s, past the 0.1 s delays of the puff spawner and the
		// collider remover.
		Host.RunSeconds(0.14f);
		Assert.Equal(new Vector3(1, 2, 0), GameObject.Find("puff(Clone)").transform.position);
		Assert.Equal(new Vector3(4, 4, 4), GameObject.Find("puff(Clone)").transform.localScale);
		Assert.True(box == null);
		Assert.Equal(new Vector3(0.5f, 0.5f, 0), shrink.transform.localScale);
		// At 13 frames, 0.26 s, past the 0.2 s of the crate's destroy.
		Host.RunSeconds(0.1f);
		Assert.True(shrink == null && linked == null);
		Assert.False(GameObject.Find("crate") || GameObject.Find("mine"));
		Assert.Same(holder.transform, GameObject.Find("debris(Clone)").transform.parent);
		Assert.Equal(3, GameObject.Find("debris(Clone)").transform.position.x);
		NoErrors();
	}

	/// <summary>
	/// Adds a MeshRenderer and returns its material, whose colour each blink test then reads.
	/// </summary>
	static Material Lit(GameObject g) { g.AddComponent<MeshRenderer>(); return g.renderer.material; }

	// Colour blinks swing their colour up and back, the instant blink quickens until it stays lit
	// and puts the colour back when switched off, and a pad lights green while the player touches it.
	[Fact]
	public void ColourBlinksSwingQuickenAndReset()
	{
		Material swing = null, swing2 = null, flash = null, pad = null;
		Host.Layout(() =>
		{
			// piscaColor and piscaColor2 run on their defaults; only their materials' colours are
			// checked.
			GameObject a = Obj("swing"); swing = Lit(a); a.AddComponent<piscaColor>();
			GameObject b = Obj("swing2"); swing2 = Lit(b); b.AddComponent<piscaColor2>();
			GameObject c = Obj("flash"); flash = Lit(c);
			piscaColorInstantaneo pi = c.AddComponent<piscaColorInstantaneo>();
			// Blinks to red with a maximum count of 2, and the asserts expect red at frames 3, 10
			// and 13, white at frame 5, and white again once the component is disabled.
			pi.colorPiscaValue_v = new Vector3(1, 0, 0); pi.maxCount_v = 2; pi.minMaxCountSens_v = 1; pi.quantReduzMax_v = 1;
			GameObject d = Obj("pad"); pad = Lit(d);
			d.AddComponent<BoxCollider>().isTrigger = true;
			d.AddComponent<changeRendererColorOnCollider>().defaultColor_v = Color.blue;
			GameObject p = Obj("player", 5); p.tag = "Player";
			// The player starts at x = 5, away from the pad, and gets a collider and a Rigidbody
			// so that the trigger can detect it.
			p.AddComponent<BoxCollider>(); p.AddComponent<Rigidbody>();
		});
		Color red = new Color(1, 0, 0, 1);
		Host.RunFrames(3);
		Assert.Equal(red, flash.color);
		Host.RunFrames(2);
		Assert.Equal(Color.white, flash.color);
		Host.RunFrames(5);
		Assert.Equal(red, flash.color);
		// piscaColor2 went up 2 a frame to 17 (count 3) and is coming down.
		Assert.Equal(13, swing2.color.r, 3);
		Host.RunFrames(3);
		Assert.Equal(red, flash.color);
		// Three frames further down: 13 − 6 = 7.
		Assert.Equal(7, swing2.color.r, 3);
		Assert.True(swing.color.g > 1.7f);
		GameObject.Find("player").transform.position = Vector3.zero;
		Host.RunFrames(1);
		Assert.Equal(Color.green, pad.color);
		GameObject.Find("player").transform.position = new Vector3(5, 0, 0);
		Host.RunFrames(13);
		Assert.Equal(1, swing.color.g, 1);
		// Frame 26: down to 1 by frame 16, back up to 17 by frame 24, then 15 and 13, the same
		// value as at frame 10.
		Assert.Equal(13, swing2.color.r, 3);
		// The pad stays green for the thirteen frames after the player has left and turns back to
		// the blue default after one more second.
		Assert.Equal(Color.green, pad.color);
		Host.RunSeconds(1);
		Assert.Equal(Color.blue, pad.color);
		GameObject.Find("flash").GetComponent<piscaColorInstantaneo>().enabled = false;
		Assert.Equal(Color.white, flash.color);
		NoErrors();
	}

	// segue closes on its target axis by axis, stops on an axis past its bound and entirely beyond
	// its distance; locks hold the axes they keep; scaleDistance grows once near its planet.
	[Fact]
	public void FollowersKeepTheirLimitsLocksHoldAndScaleLatches()
	{
		GameObject hero = null, seed = null;
		segue follower = null;
		Rigidbody locked = null, pushed = null;
		Host.Layout(() =>
		{
			// Starts at (4, 2), inside the follower's right bound of 10 and its distance limit of
			// 20.
			hero = Obj("hero", 4); hero.tag = "hero"; hero.transform.position = new Vector3(4, 2, 0);
			follower = Obj("follower").AddComponent<segue>();
			follower.tagNameTarget_v = "hero"; follower.cordenadasEnablex_v = true; follower.cordenadasEnabley_v = true;
			follower.sensibilityx_v = 5; follower.sensibilityy_v = 5; follower.limitSegueRigth_v = 10;
			follower.limitSegueDistance_v = 20; follower.pointDisTarget_v = Obj("anchor");
			locked = Obj("locked").AddComponent<Rigidbody>();
			locked.velocity = new Vector3(1, 1, 1);
			// Only x is locked, so the velocity (1, 1, 1) moves y by about 1 in a second while x
			// stays at 0.
			locked.gameObject.AddComponent<bloqueiaDirecao>().directionDisable_v = new[] { true, false, false };
			locked.gameObject.AddComponent<blockZ>();
			addForce f = Obj("pushed").AddComponent<addForce>();
			// Each range is collapsed to a single value, so the force is fixed: the expected
			// velocities are 100 × 0.02 × 0.02 = 0.04 and 50 × 0.02 × 0.02 = 0.02.
			f.rx_v = new Vector2(100, 100); f.ry_v = new Vector2(50, 50);
			pushed = f.gameObject.AddComponent<Rigidbody>();
			Obj("planet", 10).tag = "planeta";
			scaleDistance sd = (seed = Obj("seed")).AddComponent<scaleDistance>();
			// With the planet 10 away from the seed, more than minAltura of 3, the seed is
			// expected to be held at the minimum scale of 0.1.
			sd.target_v = seed.transform; sd.minScale_v = new Vector3(0.1f, 0.1f, 0.1f); sd.velScale_v = 1; sd.minAltura_v = 3;
		});
		Host.RunSeconds(1);
		Assert.Equal(4, follower.transform.position.x, 1);
		Assert.Equal(2, follower.transform.position.y, 1);
		Assert.Equal(0, locked.transform.position.x);
		Assert.Equal(1, locked.transform.position.y, 2);
		Assert.True(locked.transform.position.z <= 0.02f);
		Assert.Equal(100 * 0.02f * 0.02f, pushed.velocity.x, 4);
		Assert.Equal(50 * 0.02f * 0.02f, pushed.velocity.y, 4);
		Assert.Equal(new Vector3(0.1f, 0.1f, 0.1f), seed.transform.localScale);
		// x = 12 is past the right bound of 10, so x is expected to stay at 4 while y follows to
		// 5.
		hero.transform.position = new Vector3(12, 5, 0);
		// A single frame at distance 2, inside minAltura, is enough: the seed is expected to grow
		// to one and drop scaleDistance even after it is moved back.
		seed.transform.position = new Vector3(8, 0, 0);
		Host.RunFrames(1);
		seed.transform.position = Vector3.zero;
		Host.RunSeconds(1);
		Assert.Equal(4, follower.transform.position.x, 1);
		Assert.Equal(5, follower.transform.position.y, 1);
		Assert.Equal(Vector3.one, seed.transform.localScale);
		Assert.Null(seed.GetComponent<scaleDistance>());
		// A hero 30 up is beyond limitSegueDistance of 20, so following is expected to stop with y
		// still at 5.
		hero.transform.position = new Vector3(4, 30, 0);
		Host.RunSeconds(0.5f);
		Assert.False(follower.seguindo_v);
		Assert.Equal(5, follower.transform.position.y, 1);
		NoErrors();
	}

	// Animations: playAnimator restarts a state already current through its " 0" twin and prefers
	// the "an" child; playAnimatorInTime plays after its frame count on each enable; the speed of
	// speedPlussAnimation climbs back to the clip's own; fadeInText fades in after its delay; on
	// difficulty 0 the later timers are chained from the first.
	[Fact]
	public void AnimationsPlayWhenAndWhereTheirRulesSay()
	{
		Animator door = null, hatch = null, rise = null;
		GameObject riser = null;
		Animation spin = null;
		Text text = null;
		// Filled inside the loop in Layout, and also handed to the interval component before that
		// loop runs.
		playAnimation[] plays = new playAnimation[3];
		// Difficulty is static state set before Layout so that the interval component sees 0 when
		// it starts.
		mainData.setDifficulty_f(0);
		Host.Layout(() =>
		{
			door = Obj("door").AddComponent<Animator>();
			playAnimator pa = door.gameObject.AddComponent<playAnimator>();
			// An empty script list is given on both, so no other scripts are switched.
			pa.name_v = "open"; pa.scr_v = new MonoBehaviour[0];
			GameObject box = Obj("box");
			// The animator sits on a child named "an" of box, and box's playAnimator is expected
			// to drive it.
			hatch = Obj("an").AddComponent<Animator>();
			hatch.transform.parent = box.transform;
			pa = box.AddComponent<playAnimator>();
			pa.name_v = "open"; pa.scr_v = new MonoBehaviour[0];
			rise = (riser = Obj("riser")).AddComponent<Animator>();
			playAnimatorInTime pt = riser.AddComponent<playAnimatorInTime>();
			// countmax 5: after four frames the rise state is not yet current, and on the fifth it
			// is, counting again after each enable.
			pt.ant_v = rise; pt.name_v = "rise"; pt.countmax = 5;
			spin = Obj("spin").AddComponent<Animation>();
			speedPlussAnimation sp = spin.gameObject.AddComponent<speedPlussAnimation>();
			sp.anName_v = "spin"; sp.minSpeed_v = new[] { 0.2f, 0.2f }; sp.speedUp_v = new[] { 2f, 2f };
			text = Host.NewUIObject("title").AddComponent<Text>();
			text.color = new Color(1, 1, 1, 0);
			fadeInText ft = text.gameObject.AddComponent<fadeInText>();
			ft.eu = text; ft.velFade_v = 0.25f; ft.secondsDelay_v = 0.1f;
			modificaIntervaloPorLevel m = Obj("waves").AddComponent<modificaIntervaloPorLevel>();
			m.playAnimation_s = plays; m.addObjInTime_s = new addObjInTime[3];
			for (int i = 0; i < 3; i++)
			{
				plays[i] = Obj("wave" + i).AddComponent<playAnimation>();
				plays[i].gameObject.AddComponent<Animation>();
				plays[i].watSeconds = 1; plays[i].name = "go";
				m.addObjInTime_s[i] = plays[i].gameObject.AddComponent<addObjInTime>();
				m.addObjInTime_s[i].objAdd_v = Prefab("enemy" + i); m.addObjInTime_s[i].secondsAdd_v = 1;
			}
		});
		Host.RunFrames(1);
		// The state was already current on the first play, so it is expected to be entered through
		// its "open 0" twin; after re-enabling it is plain "open".
		Assert.Equal("open 0", door.CurrentState);
		Assert.Equal("open 0", hatch.CurrentState);
		door.gameObject.SetActive(false);
		door.gameObject.SetActive(true);
		Assert.Equal("open", door.CurrentState);
		Assert.True(spin["spin"].speed < 0.3f);
		Host.RunFrames(3);
		Assert.NotEqual("rise", rise.CurrentState);
		Host.RunFrames(1);
		Assert.Equal("rise", rise.CurrentState);
		// Five frames equal the 0.1 s delay, and the text is still fully transparent.
		Assert.Equal(0, text.color.a);
		rise.Play("idle");
		riser.SetActive(false);
		riser.SetActive(true);
		Host.RunFrames(5);
		Assert.Equal("rise", rise.CurrentState);
		Host.RunSeconds(0.2f);
		// After the further 0.2 s the text is expected fully opaque, fadeInText removed, and the
		// spin speed back at 1 or above with its component removed.
		Assert.Equal(1, text.color.a, 3);
		Assert.Null(text.GetComponent<fadeInText>());
		Assert.True(spin["spin"].speed >= 1);
		Assert.Null(spin.GetComponent<speedPlussAnimation>());
		// Advances to an absolute clock of 2.34 s, however much time the earlier steps used.
		Host.RunSeconds(2.34f - Time.time);
		Assert.True(GameObject.Find("enemy1(Clone)") && !GameObject.Find("enemy2(Clone)"));
		// At 2.34 s the second wave has spawned its enemy but not yet played "go", which it is
		// expected to do by 2.44 s; the third follows after another 1.1 s.
		Assert.Null(plays[1].animation.PlayingClip);
		Host.RunSeconds(0.1f);
		Assert.Equal("go", plays[1].animation.PlayingClip);
		Host.RunSeconds(1.1f);
		Assert.True(GameObject.Find("enemy2(Clone)") && plays[2].animation.isPlaying);
		NoErrors();
	}
}
