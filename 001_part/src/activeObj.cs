/*
 * Sets obj_v active or inactive, per active_v, seconds_v seconds after each enable; a negative
 * delay skips the timer and leaves action_f for direct calls.
 */
using UnityEngine;
using System.Collections;

public class activeObj : MonoBehaviour {
	public GameObject obj_v;
	public float seconds_v;
	public bool active_v = true;
	
	void OnEnable(){
		if(seconds_v >= 0)
			StartCoroutine(active_f());
	}
	IEnumerator active_f(){
		yield return new WaitForSeconds(seconds_v);
		action_f();
	}
	public void action_f(){
		if(obj_v)
			obj_v.gameObject.active = active_v;

	}
}
