using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class J25BackgroundTest : EngineTest
{
	static readonly Sprite[] Pictures = { new Sprite { name = "bg0" }, new Sprite { name = "bg1" }, new Sprite { name = "bg2" } };

	static T Tagged<T>(string name, string tag) where T : Component
	{
		GameObject g = new GameObject(name);
		g.tag = tag;
		return g.AddComponent<T>();
	}

	// The gamePlay background: the fade, the speed on mainGamePlay, three picture layers 10 apart,
	// a plane spawner for picture 2, the music held back, and the effect plane behind the planet.
	static backGroundTranslate Background(out GameObject music, out backGroundInstantPlane planes)
	{
		backGroundTranslate back = null;
		GameObject m = null;
		backGroundInstantPlane p = null;
		Host.Layout(() =>
		{
			GameObject fade = Host.NewUIObject("fade");
			fade.tag = "fade";
			fade.AddComponent<Image>();
			fade.AddComponent<Animator>().enabled = false;
			playAnimator pa = fade.AddComponent<playAnimator>();
			pa.name_v = ""; pa.scr_v = new MonoBehaviour[0]; pa.enabled = false;
			Tagged<backVel>("mainGamePlay", "mainGamePlay").vel_v = -0.3f;
			m = new GameObject("music");
			m.SetActive(false);
			back = Tagged<backGroundTranslate>("backGround", "mainBackGround");
			back.mainData_s = new GameObject("mainData").AddComponent<mainData>();
			back.music_v = m;
			back.textures_v = Pictures;
			back.modfyScale_v = new Vector3[0];
			back.bg_v = new Transform[3];
			for (int i = 0; i < 3; i++)
			{
				back.bg_v[i] = new GameObject("bg" + i).transform;
				back.bg_v[i].gameObject.AddComponent<SpriteRenderer>();
				back.bg_v[i].parent = back.transform;
				back.bg_v[i].localPosition = new Vector3(10 * i, 0, 40);
			}
			GameObject plane = new GameObject("plane");
			plane.AddComponent<SpriteRenderer>();
			plane.AddComponent<translateUni>().limitX_v = -15;
			p = new GameObject("planes").AddComponent<backGroundInstantPlane>();
			p.back_s = back; p.bgInstance_v = Host.MakePrefab(plane); p.gbName_v = "cloud";
			p.sprites_v = new[] { new Sprite { name = "cloud" } };
			p.currentApear_v = new float[] { 2 }; p.sens_v = new float[] { 10 };
			p.spriteXPs_v = new float[] { 1 }; p.spriteZPs_v = new float[] { 2 };
			p.gb_v = new GameObject[0]; p.modfyScale_v = new Vector3[0];
		});
		music = m; planes = p;
		return back;
	}

	[Fact]
	public void BackgroundResumesSavedPictureThenScrollsAndCycles()
	{
		PlayerPrefs.SetInt("backCurrent", 2);
		GameObject music;
		backGroundInstantPlane planes;
		backGroundTranslate back = Background(out music, out planes);
		Image fade = GameObject.FindWithTag("fade").GetComponent<Image>();
		Host.RunFrames(2);
		// Scrolling fast behind a black fade towards the saved picture.
		Assert.Equal(Color.black, fade.color);
		Assert.False(fade.GetComponent<playAnimator>().enabled);
		Assert.True(back.bg_v[0].localPosition.x < -1.5f);
		Assert.Equal(10, back.bg_v[2].localPosition.x - back.bg_v[1].localPosition.x, 3);
		Host.RunFrames(13);
		// Wrapped once: layer 1 shows the saved picture, speed is normal, fade and music resume.
		Assert.Same(Pictures[2], back.bg_v[1].GetComponent<SpriteRenderer>().sprite);
		Assert.Same(Pictures[0], back.bg_v[2].GetComponent<SpriteRenderer>().sprite);
		Assert.True(fade.GetComponent<playAnimator>().enabled && fade.GetComponent<Animator>().enabled);
		Assert.True(music.activeSelf);
		float x = back.bg_v[0].localPosition.x;
		Host.RunFrames(10);
		Assert.Equal(-0.3f * 0.02f * 3 * 10, back.bg_v[0].localPosition.x - x, 3);
		// Picture 2 on layer 1 spawned its plane once, beside layer 1; it drifts left with the background.
		GameObject cloud = planes.transform.Find("cloud -0").gameObject;
		Assert.Single(planes.gb_v);
		Assert.Equal(35, cloud.transform.position.z);
		float cx = cloud.transform.position.x;
		Host.RunFrames(10);
		Assert.Equal(-0.3f * 10 * 0.2f, cloud.transform.position.x - cx, 3);
		// The wave's save (waveControll.save_f) stores the picture on layer 1.
		PlayerPrefs.SetInt("backCurrent", 0);
		back.saveBackGround_f();
		Assert.Equal(2, PlayerPrefs.GetInt("backCurrent"));
		Host.RunSeconds(8);
		Assert.True(cloud == null);
		NoErrors();
	}

	// With nothing saved the background runs at its own speed from the start, and each cycle of the
	// pictures clears the planes when picture 0 comes back to layer 0, so they spawn again.
	[Fact]
	public void WithoutSaveScrollsAtOwnSpeedAndPlanesReturnEachCycle()
	{
		GameObject music;
		backGroundInstantPlane planes;
		backGroundTranslate back = Background(out music, out planes);
		GameObject.Find("mainGamePlay").GetComponent<backVel>().vel_v = -3;
		Host.RunFrames(1);
		Assert.Equal(-3 * 0.02f * 3, back.bg_v[0].localPosition.x, 4);
		Assert.NotEqual(Color.black, GameObject.FindWithTag("fade").GetComponent<Image>().color);
		// A wrap every 113 frames (20 / 0.18, and the gap's one step): pictures [1,2,0], then [2,0,1], [0,1,2], [1,2,0].
		Host.RunFrames(115);
		Assert.Single(planes.gb_v);
		GameObject first = planes.gb_v[0];
		Host.RunFrames(225);
		Assert.Equal(0, back.bgTextureNum_v[0]);
		Assert.Empty(planes.gb_v);
		Host.RunFrames(113);
		Assert.Single(planes.gb_v);
		Assert.NotSame(first, planes.gb_v[0]);
		NoErrors();
	}

	static GameObject Prefab(string name, params string[] children)
	{
		GameObject g = new GameObject(name);
		foreach (string c in children) new GameObject(c.Substring(c.LastIndexOf('/') + 1)).transform.parent = c.Contains("/") ? g.transform.Find(c.Substring(0, c.LastIndexOf('/'))) : g.transform;
		return Host.MakePrefab(g);
	}

	// The super attack's animation events (anSuperAttack, on the player's "an") turn the background
	// effect on: it fades in and its texture scrolls, then fades out and stops 0.5 s after the smash.
	[Fact]
	public void SuperAttackFadesBackgroundEffectAndRunsItsParallax()
	{
		anSuperAttack an = null;
		Host.Layout(() =>
		{
			GameObject effect = new GameObject("backGroundEffect");
			effect.tag = "backGroundEffect";
			effect.AddComponent<MeshRenderer>();
			effect.AddComponent<fadeMaterial>();
			effect.AddComponent<paralaxOfSet>().enabled = false;
			new GameObject("smashCamera").AddComponent<Animation>().gameObject.tag = "smashCamera";
			GameObject planet = new GameObject("planeta");
			new GameObject("hitTexture").transform.parent = planet.transform;
			GameObject body = new GameObject("player");
			body.SetActive(false);
			player p = body.AddComponent<player>();
			p.bracoSoco_v = new GameObject("bracoSoco");
			p.smashPluss_v = Prefab("smashPluss", "an", "an/smashPluss", "an/smashPlussEs", "an/smashPlussDi");
			playerControll pc = body.AddComponent<playerControll>();
			pc.gravidade_s = body.AddComponent<gravidade>();
			pc.gravidade_s.planetaAlvo = planet;
			an = new GameObject("an").AddComponent<anSuperAttack>();
			an.player_s = p; an.playerC_s = pc;
			an.geoTarget_v = new GameObject("geoTarget").transform;
			an.coracaoPlaneta_v = new GameObject("coracaoPlaneta");
			an.effectEnergy_v = Prefab("energy");
			an.effectSuperSmashAttack_v = Prefab("superSmash");
			GameObject sound = Prefab("charge");
			sound.AddComponent<AudioSource>();
			an.soundChargeA_v = sound; an.soundHitC_v = Prefab("hitC"); an.soundRocketB_v = Prefab("rocketB");
		});
		GameObject bge = GameObject.FindWithTag("backGroundEffect");
		Material m = bge.renderer.material;
		Host.RunFrames(2);
		an.SendMessage("addEnergyAttack");
		Assert.Equal(0, m.color.a);
		Assert.Equal("perfectHit", GameObject.Find("smashPluss(Clone)").transform.Find("an/smashPlussDi").tag);
		Host.RunSeconds(0.3f);
		Assert.True(m.color.a >= 1);
		Assert.Equal(0.3f, m.mainTextureOffset.x, 3);
		an.addSuperSmashAttack_f();
		Host.RunSeconds(0.3f);
		Assert.True(m.color.a < 0.5f && bge.GetComponent<paralaxOfSet>().enabled);
		Host.RunSeconds(0.3f);
		Assert.True(m.color.a <= 0);
		Assert.False(bge.GetComponent<paralaxOfSet>().enabled);
		float offset = m.mainTextureOffset.x;
		Host.RunSeconds(0.3f);
		Assert.Equal(offset, m.mainTextureOffset.x);
		NoErrors();
	}

	static float Turn(float a, float b) { return (b - a + 540) % 360 - 180; }

	// rotateRandom spins up to its speed, then rests and slows to a stop.
	[Fact]
	public void RotateRandomSpinsThenRests()
	{
		rotateRandom r = null;
		Host.Layout(() =>
		{
			r = new GameObject("asteroid").AddComponent<rotateRandom>();
			r.vel_v = new Vector3(0, 0, 90); r.acc_v = new Vector3(0, 0, 180);
			r.secondsGirandoR_v = new Vector2(2, 2); r.secondsParadoR_v = new Vector2(5, 5);
		});
		Host.RunSeconds(1);
		float z = r.transform.eulerAngles.z;
		Host.RunSeconds(0.1f);
		Assert.Equal(9, Turn(z, r.transform.eulerAngles.z), 0);
		// Spinning ends between 2 and 3 s; the rest lasts 5 to 6 s.
		Host.RunSeconds(3);
		z = r.transform.eulerAngles.z;
		Host.RunSeconds(2);
		Assert.True(Mathf.Abs(Turn(z, r.transform.eulerAngles.z)) < 8);
		NoErrors();
	}
}
