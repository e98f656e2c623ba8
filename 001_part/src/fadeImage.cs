/*
 * Fades a UI Image's alpha up or down by force, one step every delay_v seconds, through coroutines
 * that restart themselves. When a fade reaches its end, it can destroy the object or this
 * component.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class fadeImage : MonoBehaviour {
/******************************************************************************/
/*  Variáveis Internas                                                        */
/******************************************************************************/
public	float 	force;   
public	float	delay_v;
private	Image	img_v;
public	bool	destroyThisOnEnding_v;
public	bool	destroySCREnding_v;
public	bool	clarearOnStart_v;
public	bool	escurecerOnStart_v;

	void Start () {
	 	img_v = GetComponent<Image>();
		// Forces alpha to 1 first, so clearing on start always fades down from fully opaque.
		if(clarearOnStart_v){
			Color newC = img_v.color;
			newC.a = 1;
			img_v.color = newC;
			clarear_f();
		}else if(escurecerOnStart_v){
			escurecer_f();
		}
	}

	public void escurecer_f(){
		StartCoroutine(escurecerR_f()); 
	}

	public void clarear_f(){
		StartCoroutine(clarearR_f()); 
	}

	IEnumerator escurecerR_f(){
		yield return new WaitForSeconds(delay_v);
		
		Color cor	= img_v.color;
		// Once alpha reaches 1 it is pinned there and the end actions run. The coroutine still
		// starts itself again, so this branch, including loadLevelButton.action_f, repeats every
		// delay_v for as long as the component lives.
		if(cor.a < 1){
			cor.a += force; 
		}else{
		    cor.a = 1;
			if(destroyThisOnEnding_v) Destroy(gameObject); 
			if(destroySCREnding_v) Destroy(this); 
			if(GetComponent<loadLevelButton>()){
				GetComponent<loadLevelButton>().action_f();
			}
		}
		img_v.color = cor; 
		
		StartCoroutine(escurecerR_f());
	}
	
	IEnumerator clarearR_f(){
		yield return new WaitForSeconds(delay_v);
	
		Color cor	= img_v.color;
		if(cor.a > 0){
			cor.a -= force;
		}else{
		    cor.a = 0;
			if(destroyThisOnEnding_v) Destroy(gameObject); 
			if(destroySCREnding_v) Destroy(this); 
		}
	    img_v.color = cor; 
		
		StartCoroutine(clarearR_f());
	}
}
