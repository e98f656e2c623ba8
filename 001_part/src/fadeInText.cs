/*
 * Waits secondsDelay_v, then raises eu's alpha by velFade_v about every 0.01 seconds. It removes
 * this component once alpha reaches 1.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class fadeInText : MonoBehaviour {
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
		myColor.a+= velFade_v;
		eu.color = myColor;
		// Reading back eu.color ends the fade on the step that first brings alpha to 1 or past it.
		if( eu.color.a >= 1){
			Destroy(this);
		}else{
			StartCoroutine("fade");
		}
	}
}
