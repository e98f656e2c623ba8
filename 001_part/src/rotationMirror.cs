/*
 * Copies the target's world rotation every frame; a non-empty tagTarget_v replaces the target at
 * Awake with an object found by that tag.
 */
using UnityEngine;

public class rotationMirror : MonoBehaviour {
	public string tagTarget_v;
	public Transform target_v;
	// Use this for initialization
	void Awake () {
		if(tagTarget_v!=string.Empty) {
			target_v=GameObject.FindWithTag(tagTarget_v).gameObject.transform;
		}
	}
	void Update () {
		if(!target_v) {return;}
		transform.rotation=target_v.transform.rotation;
	}
}
