/*
 * Calls imediateFlip_f on the parent's enemieAir_b once the Player has stayed inside this trigger
 * for two seconds; leaving the trigger stops the countdown.
 */
using UnityEngine;
using System.Collections;

public class playerGroundedBossIndentity : MonoBehaviour {
	public enemieAir_b enemieAir_s;

	private bool identity_v;
	
	void Start () 
	{
		if(!enemieAir_s)
		{
			enemieAir_s = transform.parent.gameObject.GetComponent<enemieAir_b>();
		}
	}
	
	void OnTriggerStay(Collider evt){
		if(evt.gameObject.tag == "Player")
		{
			// identity_v stays true after the flip, so the countdown restarts only after the
			// Player exits.
			if(!identity_v)
			{
				StopCoroutine("count_f");
				StartCoroutine("count_f");
			}
		}
	}
	
	void OnTriggerExit(Collider evt){
		if(evt.gameObject.tag == "Player")
		{
			cancelCount_f();
		}
	}
	
	IEnumerator count_f(){
		identity_v = true;
		yield return new WaitForSeconds(2);
		enemieAir_s.imediateFlip_f();
	}
	
	void cancelCount_f(){
		StopCoroutine("count_f");
		identity_v = false;
	}
}
