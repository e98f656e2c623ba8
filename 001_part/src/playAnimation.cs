/*
 * After watSeconds from start, plays the named clip, or the default clip when name is empty; a
 * value of -1 disables the timed play.
 */
using UnityEngine;
using System.Collections;

public class playAnimation : MonoBehaviour {

	public float watSeconds;
	public string name;
	public Animation objAnimation;
	// Use this for initialization
	void Start () {
		reStart_f();
	}
	/// <summary>
	/// The wait is captured when Start runs, so increments only change it if made before then.
	/// </summary>
	public void incremmentSeconds_f(float value) {
		watSeconds+=value;
	}

	void reStart_f() {
		if(!objAnimation) {
			objAnimation=animation;
		}
		if(watSeconds!=-1) {
			StartCoroutine(action_f());
		}
	}
	public void play_f() {
		enabled=true;
		if(name!=string.Empty && objAnimation) {
		objAnimation.Play(name);
		} else {
			objAnimation.Play();
		}
	}

	IEnumerator action_f() {
		yield return new WaitForSeconds(watSeconds);
		play_f();
	}
}
