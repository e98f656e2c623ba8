/*
 * On trigger contact with a collider tagged "hit", spawns the hit effect at the closest point on
 * that collider's bounds and spawns the hit sound at this object's position.
 */
using UnityEngine;

public class immuneHit : MonoBehaviour {

public GameObject hitEffect_v;

public GameObject audioHit_v;

	void Start () {
    

	}
	
	void OnTriggerEnter(Collider evt){
		
        if(evt.tag == "hit"){
        Vector3 myPos = evt.collider.ClosestPointOnBounds(this.transform.position);
        Instantiate(this.hitEffect_v,myPos,Quaternion.identity);
         Instantiate(this.audioHit_v,this.transform.position,Quaternion.identity);
        }

    if(evt.tag == damageValue.getTagPerfectHit_f()) {
       
        if(this.GetComponent<enemieAir_b>()){
        }
    }
   
	}
}
