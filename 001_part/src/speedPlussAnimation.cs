/*
 * Starts anName_v at a random speed from minSpeed_v, then raises it each second by a random rate
 * from speedUp_v until it reaches the recorded default speed and removes this component; both
 * arrays need two entries.
 */
using UnityEngine;

public class speedPlussAnimation : MonoBehaviour {
	float defaultSpeed_v;
	float fixedSpeed_v;
	public float[] speedUp_v;
	public float[] minSpeed_v;
	public string anName_v;
	// Use this for initialization
	void Start () {
		defaultSpeed_v=animation[anName_v].speed;
		animation[anName_v].speed=Random.Range(minSpeed_v[0],minSpeed_v[1]);
		fixedSpeed_v=Random.Range(speedUp_v[0],speedUp_v[1]);
	}
	
	// Update is called once per frame
	void Update () {
		animation[anName_v].speed+=fixedSpeed_v*Time.deltaTime;
		if(animation[anName_v].speed>=defaultSpeed_v) {
			Destroy(this);
		}
	}
}
