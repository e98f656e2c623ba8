/*
 * Passes an integer from an animation event on to comumIA_s as the enemy's last facing.
 */
using UnityEngine;

public class enemieGR : MonoBehaviour {
/******************************************************************************/
/*  Referências                                                               */
/******************************************************************************/
	public	comumIA		comumIA_s;

	public void Start () {
	}
/******************************************************************************/
/*  Direction                                                                 */
/******************************************************************************/
	public void direction(int evt){
		// Only an evt of 1 sends true; 0 and every other value send false.
		if(evt == 1){
			comumIA_s.lastDirecaoEvent_f(true);
		}else{
			comumIA_s.lastDirecaoEvent_f(false);
		}
	}
}
