using UnityEngine;

public class timescale : MonoBehaviour {
	public float timescale_v;
	// Use this for initialization
	void Start () {
		// Sets the global time scale. A value of 0 pauses time-based scripts.
		Time.timeScale = timescale_v;
	}
}
