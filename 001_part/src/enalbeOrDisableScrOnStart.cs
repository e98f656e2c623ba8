/*
 * On enable and on disable, sets each target script's enabled state from the bool at the same
 * index in its paired array; each bool array must be at least as long as its script array.
 */
using UnityEngine;

public class enalbeOrDisableScrOnStart : MonoBehaviour {

	public MonoBehaviour[] scrTargetOnEnable_v;
	public bool[] enableOnEnable_v;
	public MonoBehaviour[] scrTargetOnDisable_v;
	public bool[] enableOnDisable_v;
	
	
	void OnEnable() {
		if(scrTargetOnEnable_v.Length == 0){ return; }
		for(int a = 0 ; a < scrTargetOnEnable_v.Length; a++){
			scrTargetOnEnable_v[a].enabled = enableOnEnable_v[a];
		}
	}
	
	void OnDisable() {
		if(scrTargetOnDisable_v.Length == 0){ return; }
		for(int a = 0 ; a < scrTargetOnDisable_v.Length; a++){
			scrTargetOnDisable_v[a].enabled = enableOnDisable_v[a];
		}
	}
}
