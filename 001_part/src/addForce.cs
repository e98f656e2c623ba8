/*
 * On Start, pushes the rigidbody once with a random x and y force, each drawn from its min-max
 * pair and scaled by deltaTime.
 */
using UnityEngine;

public class addForce : MonoBehaviour {
    private Vector3 force_v;
    public Vector2 rx_v, ry_v;
	// Use this for initialization
	void Start () {
        force_v.x = Random.Range(rx_v.x, rx_v.y);
        force_v.y = Random.Range(ry_v.x, ry_v.y);
        GetComponent<Rigidbody>().AddForce(force_v * Time.deltaTime);
	}
}
