/*
 * Exposes a target object that defaults in Awake to this GameObject when none is assigned.
 */
using UnityEngine;

public class apontGameObject : MonoBehaviour {
	public GameObject target_v;
	void Awake(){
		if(!target_v)target_v = gameObject;
	}
	public GameObject getTarget_f(){
		return target_v;
	}
}
