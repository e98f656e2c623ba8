/*
 * On start and on each enable, plays state name_v on the Animator of child "an", or on its own
 * Animator. If that state is already current it plays the state name_v + " 0" instead. The other
 * methods set the global Time.timeScale, enable the listed scripts or destroy the object.
 */
using UnityEngine;
public class playAnimator : MonoBehaviour {
	public string name_v;
	public MonoBehaviour[] scr_v;
	public bool onEnable_v;
	// Use this for initialization
	void Start () {
		if(name_v!=string.Empty ) { 
			if(transform.Find("an")) {


				if(transform.Find("an").GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName(name_v)) {
					transform.Find("an").GetComponent<Animator>().Play(name_v+" 0");
				} else {
					transform.Find("an").GetComponent<Animator>().Play(name_v);
				}
			} else {


				if(GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName(name_v)) {
					GetComponent<Animator>().Play(name_v +" 0");
				} else {
					GetComponent<Animator>().Play(name_v);
				}
			}
		}
	}
	void OnEnable() {
		Start ();
	}
	public void changeTimeScale_f(float evt) {
		Time.timeScale=evt;
	}
	public void destroy() {Destroy(gameObject);}
	public void enableScr_f() {
		for(int i=0;i<scr_v.Length;i++) {
			scr_v[i].enabled=true;
		}
	}
	public void timeScale(float t) {
		Time.timeScale=t;
	}
}
