/*
 * Waits secondsDelay_v, then lowers eu's alpha by velFade_v about every 0.01 seconds. It stops
 * once alpha is 0 or below, with nothing triggered afterwards.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class fadeTextPreIntro : MonoBehaviour {
/******************************************************************************/
/*  Variáveis Internas                                                        */
/******************************************************************************/ 
public	float velFade_v;
public	Text eu;
public	float secondsDelay_v = 2f;

	void Start () {
		StartCoroutine("delay");
	}
	
	IEnumerator delay(){
		yield return new WaitForSeconds(secondsDelay_v);
		StartCoroutine("fade");
	}
	
	IEnumerator fade(){
		yield return new WaitForSeconds(0.01f);
		Color myColor = eu.color;
		myColor.a-= velFade_v;
		eu.color = myColor;
		if( eu.color.a > 0){
			StartCoroutine("fade");
		}
	}
}
