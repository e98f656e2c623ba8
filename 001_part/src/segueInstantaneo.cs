/*
 * Every frame snaps the chosen world axes of this position to the target's, and copies the
 * target's rotation when rotationCopy_v is set; z is off by default.
 */
using UnityEngine;

public class segueInstantaneo : MonoBehaviour {
	public Transform target_v;
	public bool xenable_v=true;
	public bool yenable_v=true;
	public bool zenable_v;
	public bool rotationCopy_v=true;
	
	void Update() {
		if(!target_v) {return;}
		Vector3 v=transform.position;
		if(xenable_v) {v.x=target_v.position.x;}
		if(yenable_v) {v.y=target_v.position.y;}
		if(zenable_v) {v.z=target_v.position.z;}
		transform.position=v;

		if(rotationCopy_v) {
			Quaternion rot=target_v.rotation;
			transform.rotation=rot;
		}
	}
}
