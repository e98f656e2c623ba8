/*
 * Forwards a direction string from an animation event to an enemieAir_b.
 */
using UnityEngine;

public class grEnemieB : MonoBehaviour {
/******************************************************************************/
/*  Referências                                                               */
/******************************************************************************/
public	enemieAir_b		enemie_s;

	void Start () {
		
	}

/******************************************************************************/
/*  Eventos de animações                                                      */
/******************************************************************************/
	public void lastDirecao_f(string direcao){
		// There is no null check here, so enemie_s has to be assigned.
		enemie_s.lastDirecaoEvent_f(direcao);
	}
}
