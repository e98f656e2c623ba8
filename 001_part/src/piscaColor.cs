/*
 * Pulses the material color: while count_v falls from maxColorPisca_v to minColorPisca_v at
 * velCount_v per second, each channel drops by its own speed, and then the channels rise back.
 * With the defaults a half cycle lasts 2/8 = 0.25 s, moving green by 0.75 and blue by 1.
 */
using UnityEngine;

public class piscaColor : MonoBehaviour {
	public float velPiscaR_v;
	public float velPiscaG_v=3;
	public float velPiscaB_v=4;
	public float minColorPisca_v;
	public float velCount_v=8;
	public float maxColorPisca_v=2;
	float count_v;
	public bool down_v=true;
	void Start () {
	
	}
	void Update () {
		Color color=renderer.material.color;
		if(down_v==true) {
			if(count_v>minColorPisca_v) {
				color.r-=velPiscaR_v*Time.deltaTime;
				color.g-=velPiscaG_v*Time.deltaTime;
				color.b-=velPiscaB_v*Time.deltaTime;

				count_v-=velCount_v*Time.deltaTime;
			} else {
				down_v=false;
			}
		} 
		if(down_v==false) {
			if(count_v<maxColorPisca_v) {
				color.r+=velPiscaR_v*Time.deltaTime;
				color.g+=velPiscaG_v*Time.deltaTime;
				color.b+=velPiscaB_v*Time.deltaTime;
				count_v+=velCount_v*Time.deltaTime;
			} else {
				down_v=true;
			}
		}

		renderer.material.color=color;
	}
}
