using UnityEngine;

public class destroyAudioOffPlay : MonoBehaviour {
    AudioSource audio_v;
	// Use this for initialization
	void Awake () {
        audio_v = GetComponent<AudioSource>();
        audio_v.volume = PlayerPrefs.GetFloat("volumeSFX");
        Vector3 v = transform.position;
        // Uses the main camera's z so the sound's distance to the camera does not depend on depth.
        v.z = Camera.main.transform.position.z;
        transform.position = v;
	}
	
	// Update is called once per frame
	void Update () {
       // Looping sources are never removed.
       if(!audio_v.isPlaying && !audio_v.loop) {
            Destroy(gameObject);
       }
	}
}
