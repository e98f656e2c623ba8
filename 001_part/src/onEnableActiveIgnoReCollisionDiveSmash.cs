/*
 * Turns the referenced collision script back on each time this object becomes enabled.
 */
using UnityEngine;

public class onEnableActiveIgnoReCollisionDiveSmash : MonoBehaviour {
	public ignoreCollisionDiveSmashPlayer scr_v;
	
	void OnEnable(){
		scr_v.enabled=true;
	}
}
