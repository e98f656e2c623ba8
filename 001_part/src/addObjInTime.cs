/*
 * Spawns objAdd_v secondsAdd_v after Start; with loopAdd_v set, it keeps respawning by restarting
 * the coroutine, and incremmentSeconds_f lengthens later waits.
 */
using UnityEngine;
using System.Collections;

public class addObjInTime : MonoBehaviour {
	public GameObject objAdd_v;
	public float secondsAdd_v;
	public bool addInMyPosition_v;
	public bool addInMyRotation_v;
	public Vector3 positionAdd_v;
	Quaternion rt;
	public bool loopAdd_v;
	public void incremmentSeconds_f(float value){
		secondsAdd_v += value;
	}
	void Start () {
		StartCoroutine("add_f");
	}
	void checkPosition_f(){
		if (addInMyPosition_v)positionAdd_v = transform.position;
		if (addInMyRotation_v)rt = transform.rotation;
		else rt = objAdd_v.transform.rotation;
		
	}
	IEnumerator add_f()
	{
		yield return new WaitForSeconds(secondsAdd_v);
		// Position and rotation are read at spawn time, so each copy follows this object's current
		// pose.
		checkPosition_f();
		Instantiate(objAdd_v, positionAdd_v, rt);
		if(loopAdd_v)
			StartCoroutine("add_f");
	}
}
