/*
 * Animation-event targets for a club. Two handlers switch porrete_v between preset normal and
 * large local position and scale pairs, and a third sets target_v's layer.
 */
using UnityEngine;

public class anBruty : MonoBehaviour {
	public Transform porrete_v;
	public GameObject target_v;
	public Vector3 normalRangeP_v;
	public Vector3 normalRangeS_v;
	public Vector3 largeRangeP_v;
	public Vector3 largeRangeS_v;


	void normaRange(){
		// Skips the change if the component was already destroyed when the event fires.
		if(this){
			porrete_v.localPosition = normalRangeP_v;
			porrete_v.localScale = normalRangeS_v;
		}
	}

	void largeRange(){
		if(this){
			porrete_v.localPosition = largeRangeP_v;
			porrete_v.localScale = largeRangeS_v;
		}
	}

	public void changeLayer_f(int l) {
		target_v.layer = l;
	}

}
