/*
 * Watches for the Player on behalf of enemieAir_s, but only after its entrance is done and while
 * it is not attacking. Entering or staying stops its running, and a long enough stay makes it
 * attack. Leaving resets the count and calls exitIdentificadorIA4_f.
 */
using UnityEngine;

public class identificadorEnemieAirC : MonoBehaviour {
/******************************************************************************/
/*  Referências                                                               */
/******************************************************************************/
public	enemieAir_b		enemieAir_s;

/******************************************************************************/
/*  Variáveis Internas                                                        */
/******************************************************************************/
private	int				numStay;
public	int				maxNumStayWait_v = 20;

void Start () {
}

	void  OnTriggerEnter ( Collider evt  ){
		if(evt.tag != "Player") return;
		if(enemieAir_s.getAtack_f() == true) return;
		if(enemieAir_s.getEntradaFeita_f() != true) return;
		
		enemieAir_s.stopCorreIA4_f();
	}
	
	void OnTriggerStay(Collider evt){
		if(evt.tag != "Player") return;
		if(enemieAir_s.getAtack_f() == true) return;
		if(enemieAir_s.getEntradaFeita_f() != true) return;
		
		// With the default of 20, the first 20 qualifying stay calls count up, and the 21st calls
		// atackIA4_f and resets numStay to 0.
		if(numStay >= maxNumStayWait_v){
			enemieAir_s.atackIA4_f();
			numStay = 0;
		}else{
			numStay++;
			enemieAir_s.stopCorreIA4_f();
		}
		
		
	}
	
	void  OnTriggerExit(Collider evt){
		if(enemieAir_s.getEntradaFeita_f() != true) return;
		if(evt.tag != "Player") return;
		
		numStay = 0;
		
		enemieAir_s.exitIdentificadorIA4_f();
	}


}
