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
		back.saveBackGround_f();
		Assert.Equal(2, PlayerPrefs.GetInt("backCurrent"));
		Host.RunSeconds(8);
		Assert.True(cloud == null);
		NoErrors();
	}
}
