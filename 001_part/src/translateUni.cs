/*
 * Scrolls along its own up or right axis at the backVel speed of the "mainGamePlay" object times
 * sens_v, and destroys itself once its world x drops below limitX_v.
 */
using UnityEngine;

public class translateUni : MonoBehaviour {
	public bool vertical_v;
	float vel_v;
	backVel backVel_s;
	public float sens_v;
	public float limitX_v;
	// Use this for initialization
	void Start () {
		backVel_s=GameObject.FindWithTag("mainGamePlay").GetComponent<backVel>();
	}
	void Update() {
		vel_v=backVel_s.vel_v*sens_v;
		if(vertical_v) {		
			transform.Translate(Vector3.up*vel_v*Time.deltaTime);
		} else {
			transform.Translate(Vector3.right*vel_v*Time.deltaTime);
		}
		if(transform.position.x<limitX_v) {
			Destroy(gameObject);
		}
	}
}
