/*
 * Waits secondsDelay_v, then lowers eu's alpha by velFade_v about every 0.01 seconds. When alpha
 * reaches 0 or below, it activates intro_v.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class fadeText : MonoBehaviour {

/******************************************************************************/
/*  Referências                                                               */
/******************************************************************************/ 
public	GameObject	intro_v;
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
		// The fade continues while alpha is above 0. The step that reaches 0 or goes below it
		// hands over to startGame, which activates intro_v after a zero-second wait.
		if( eu.color.a > 0){
			StartCoroutine("fade");
		}else{
			StartCoroutine("startGame");
		}
	}
	
	IEnumerator startGame(){
		yield return new WaitForSeconds(0);
		intro_v.SetActive(true);
	}
}
