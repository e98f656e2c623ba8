/*
 * On every physics step that a collider tagged "Player" stays in this trigger, passes its
 * transform to enemie_s.detectedD_f.
 */
using UnityEngine;

public class percepcaoEnemieD : MonoBehaviour {
/******************************************************************************/
/*  Referências                                                               */
/******************************************************************************/
public	enemie_a enemie_s;

	void  OnTriggerStay(Collider evt){
		if(evt.tag == "Player"){
			enemie_s.detectedD_f(evt.collider.transform);
		}
	}


}
