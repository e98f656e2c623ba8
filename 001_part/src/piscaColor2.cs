/*
 * Pulses the material color by ping-ponging count between minIntense_v and maxIntense_v at vel_v
 * per second. Each channel's speed is added on the way up and subtracted on the way down. With the
 * defaults, a range of 4 at 20 per second gives 0.2 s per half cycle, moving each channel by 20.
 */
using UnityEngine;

public class piscaColor2 : MonoBehaviour {
	public float maxIntense_v=3;
	public float minIntense_v=-1;
	public float vel_v=20;
	public float velPluss_v=10;
	float velRecovery_v;

	public float velR_v=100;
	public float velG_v=100;
	public float velB_v=100;
	public float velA_v;
	
	float count;
	bool max, down;
	Color c;
	// Use this for initialization
	void Start () {
		velRecovery_v=vel_v;
	}
	public void config_f(float maxIntense,float minIntense,float vel,float velPluss, float velR,float velG, float velB,float velA) {
		maxIntense_v=maxIntense;
		minIntense_v=minIntense;
		vel_v=vel;
		velR_v=velR;
		velG_v=velG;
		velB_v=velB;
		velA_v=velA;
		velRecovery_v=vel_v;
	}
	// Update is called once per frame
	void Update () {
		c=renderer.material.color;
		// Reaching a bound clamps count and flips direction, and a following if then moves it the
		// other way in the same frame.
		if(count>=maxIntense_v && down==false) {
			down=true;
			count=maxIntense_v;
		} if(count<maxIntense_v && down==false) {
			count+=vel_v*Time.deltaTime;
			c.r+=velR_v*Time.deltaTime;
			c.g+=velG_v*Time.deltaTime;
			c.b+=velB_v*Time.deltaTime;
			c.a+=velA_v*Time.deltaTime;
		}
		
		if(count<=minIntense_v && down==true) {
			down=false;
			count=minIntense_v;
		} if(count>minIntense_v && down==true) {
			count-=vel_v*Time.deltaTime;
			c.r-=velR_v*Time.deltaTime;
			c.g-=velG_v*Time.deltaTime;
			c.b-=velB_v*Time.deltaTime;
			c.a-=velA_v*Time.deltaTime;
		}
		
		renderer.material.color=c;
	}
}
