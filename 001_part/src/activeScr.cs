/*
 * Once, time seconds after Start, sets scr's enabled flag and obj's active flag to the configured
 * values, then optionally removes only this component.
 */
using UnityEngine;
using System.Collections;

public class activeScr : MonoBehaviour {
	public MonoBehaviour scr;
	public GameObject obj;
	public float time;
	public bool activeScr_v = true;
	public bool activeObj_v = true; 
	public bool destroyThis_v = true;
	void Start () {
		StartCoroutine(active_f());
	}
	IEnumerator active_f(){
		yield return new WaitForSeconds(time);
		if(scr)
			scr.enabled = activeScr_v;
		if(obj)
			obj.active = activeObj_v;
		if(destroyThis_v)
			Destroy(this);
	}
}
