/*
 * Sets velGAir on the gravidade component to velGAir_v after time_v seconds. Calling start_f again
 * restarts the wait. Start calls it when onStart_v is set.
 */
using UnityEngine;
using System.Collections;

public class changeGravityInTime : MonoBehaviour {

	public gravidade gravidade_s;
	public float time_v;
	public float velGAir_v;
	public bool onStart_v;
	// Use this for initialization
	void Start () {
		if(onStart_v)start_f();
	}
	void OnDestroy(){
		StopCoroutine("setGravidade_f");
	}
	public void start_f(){
		if(!gravidade_s)gravidade_s = GetComponent<gravidade>();
		StopCoroutine("setGravidade_f");
		StartCoroutine("setGravidade_f");
	}
	public IEnumerator setGravidade_f(){
		yield return new WaitForSeconds(time_v);
		gravidade_s.velGAir = velGAir_v;
	}
}
