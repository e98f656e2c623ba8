/*
 * Mirrors this object's enable and disable onto target_v, each direction switched on by its own
 * flag.
 */
using UnityEngine;

public class activeOnActive : MonoBehaviour {
	public GameObject target_v;
	public bool enableTargetOnEnable_v;
	public bool disableTargetOnDisable_v;
	void OnEnable(){
		if(!enableTargetOnEnable_v)return;
		target_v.gameObject.active = true;
	}
	void OnDisable(){
		if(!disableTargetOnDisable_v)return;
		target_v.gameObject.active = false;
	}
}
