/*
 * Passes a direction string from an animation event to enemie_s. For enemies with ia4_v set, it
 * also moves colliderDetecta_v to one of two fixed local positions.
 */
using UnityEngine;

public class grEnemieA : MonoBehaviour {
/******************************************************************************/
/*  Referências                                                               */
/******************************************************************************/
public	enemie_a	enemie_s;
public	Transform	colliderDetecta_v;

	void Start () {
		
	}

/******************************************************************************/
/*  Eventos de animações                                                      */
/******************************************************************************/
	public void lastDirecao_f(string direcao){
		if(!enemie_s){
			return;
		}
		
		enemie_s.lastDirecaoEvent_f(direcao);
		
		if(enemie_s.ia4_v && colliderDetecta_v){
			// "es" selects x -7.496; every other string selects x -3.237.
			if(direcao == "es"){
				colliderDetecta_v.localPosition	= new Vector3(-7.496f, 4.621f, -1.172f);
			}else{
				colliderDetecta_v.localPosition	= new Vector3(-3.237f, 4.621f, -1.172f);
			}
		}
	}
}
