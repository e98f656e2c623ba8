/*
 * Locks and pushes any collider tagged tagsTargets_v while it stays in this trigger. The push is
 * along the collider's own right axis, scaled by frame time.
 */
using UnityEngine;

public class escorregaOnCollider : MonoBehaviour {
/******************************************************************************/
/*  Variáveis Internas                                                        */
/******************************************************************************/
public	float	force_v;
public	string	tagsTargets_v;

	void OnTriggerStay(Collider evt){
		if(evt.collider.tag == tagsTargets_v){
			evt.GetComponent<playerControll>().setImovel_f(true);
			evt.rigidbody.AddForce(evt.transform.right*force_v*Time.deltaTime);
			// Only when the parent is named "enemieAirBoss" is its running turned off.
			if(transform.parent.name == "enemieAirBoss"){
				transform.parent.GetComponent<enemieAir_b>().setCorre_f(false);
			}
		}
	}


}
