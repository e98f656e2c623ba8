/*
 * Spins this transform each frame by vel_v degrees per second on each axis.
 */
using UnityEngine;

public class rotate : MonoBehaviour {
	public Vector3 vel_v;
	
	void Update () {
		transform.Rotate(vel_v.x*Time.deltaTime,vel_v.y*Time.deltaTime,vel_v.z*Time.deltaTime);
	}
}
