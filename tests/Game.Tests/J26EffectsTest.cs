using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class J26EffectsTest : EngineTest
{
	static GameObject Obj(string name, float x = 0)
	{
		GameObject g = new GameObject(name);
		g.transform.position = new Vector3(x, 0, 0);
		return g;
	}

	static GameObject Prefab(string name) { return Host.MakePrefab(new GameObject(name)); }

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
			group.timerActive_v = new Vector2[] { new Vector2(0.1f, 0.2f), new Vector2(0.1f, 0.2f) };
			addObjInTime spawner = Obj("spawner", 3).AddComponent<addObjInTime>();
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
			late.watSeconds = 0.3f; late.name = "boom";
		});
		GameObject smokeObj = GameObject.Find("smoke");
		Renderer blinkR = GameObject.Find("blink").renderer;
		Host.RunFrames(2);
		Assert.False(blinkR.enabled);
		Assert.False(GameObject.Find("piece0") || GameObject.Find("piece1"));
		Assert.Equal(new Vector3(4, 0, 0), GameObject.Find("stuck").transform.position);
		Assert.Equal(new Vector3(-1, 0, 0), GameObject.Find("eye").transform.up);
		Host.RunSeconds(0.1f);
		Assert.True(blinkR.enabled);
		Host.RunSeconds(0.3f);
		Assert.Equal("boom", GameObject.Find("late").animation.PlayingClip);
		Assert.True(smokeObj.GetComponent<SpriteRenderer>().color.a < 0.2f);
		Host.RunSeconds(0.2f);
		Assert.True(smokeObj == null);
		Assert.True(hidden.activeSelf);
		Assert.False(GameObject.Find("group"));
		Assert.Null(GameObject.Find("piece0").transform.parent);
		Assert.True(GameObject.Find("piece1"));
		Assert.True(blinkR.enabled);
		Assert.Null(blinkR.GetComponent<pisca>());
		Assert.Equal(2, Count("spark(Clone)"));
		Assert.Equal(3, GameObject.Find("spark(Clone)").transform.position.x);
		// 32 frames of 0.02 s so far.
		Assert.Equal(32 * 0.02f * 90, GameObject.Find("wheel").transform.eulerAngles.z, 1);
		Assert.Equal(32 * 0.02f * 2, GameObject.Find("shot").transform.position.x, 3);
		Assert.Equal(4, GameObject.Find("follower").transform.position.x, 0);
		NoErrors();
	}
}
