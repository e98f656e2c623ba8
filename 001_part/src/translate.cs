/*
 * Moves along its own up or right axis at vel_v units per second.
 */
using UnityEngine;

public class translate : MonoBehaviour {
	public float vel_v;
	public bool vertical_v;
	void Update() {
		if(vertical_v) {		
			transform.Translate(Vector3.up*vel_v*Time.deltaTime);
		} else {
			transform.Translate(Vector3.right*vel_v*Time.deltaTime);
		}
	}
}
