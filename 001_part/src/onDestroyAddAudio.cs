/*
 * On destruction, spawns audio_v through addAudio at the position recorded at start, with z taken
 * from the main camera.
 */
using UnityEngine;

public class onDestroyAddAudio : MonoBehaviour {
	public GameObject audio_v;
	public Transform positionTarget_v;
	Vector3 psa;
	void Start() {
		if(positionTarget_v) {
			psa=positionTarget_v.position;
		} else {
			psa=transform.position;
		}
	}
	void OnDestroy () {
		psa.z=Camera.main.transform.position.z;
		addAudio.add_f(audio_v,psa);
	}
}
