/*
 * Enables the scr component time_v seconds after this component starts.
 */
using UnityEngine;
using System.Collections;

public class enableScrInTime : MonoBehaviour {

	public MonoBehaviour scr;
	public float time_v;


	// Use this for initialization
	void Start () {
		StartCoroutine(action_f());
	}

	private IEnumerator action_f(){
		yield return new WaitForSeconds (time_v);
		scr.enabled = true;
		}

}
