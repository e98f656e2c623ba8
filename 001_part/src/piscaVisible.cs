/*
 * Caches the main camera at Start; Awake and Update do nothing.
 */
using UnityEngine;

public class piscaVisible : MonoBehaviour {
	private Camera camera_v;
	
	void Awake () {
	}
	
	void Start () {
		camera_v = Camera.main.camera;
	}
	
	void Update () {
	}
	
}
