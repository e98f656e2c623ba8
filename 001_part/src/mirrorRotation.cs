/*
 * Each fixed step pulls only the z and w quaternion components of this rotation toward the
 * target's, by sens times the step; sens 4 at a 0.02 s step closes 8% of the gap.
 */
using UnityEngine;

public class mirrorRotation : MonoBehaviour {
	public Transform target_v;
	float dif;
	public float sens=4;
	public void setTarget_f(Transform evt) {
		target_v=evt;
	}
	void FixedUpdate() {
		if(target_v==null) {return;}
		dif=transform.rotation.z-target_v.rotation.z;
		float dif2=transform.rotation.w-target_v.rotation.w;
		Quaternion rotation=transform.rotation;
		Quaternion rotation2=target_v.rotation; 
		rotation.z-=dif*sens*Time.deltaTime;
		rotation.w-=dif2*sens*Time.deltaTime;
		transform.rotation=rotation;
		target_v.rotation=rotation2;
	}
}
