/*
 * Handles trigger hits on an enemy part. Perfect-hit contacts are ignored. A "missel" contact
 * destroys the missile's target and plays the smash camera animation. A "hit" or "missel" collider
 * whose name is not listed in noHitNames_v spawns the effect and sound at index 0 and costs
 * enemieAir_s life, or, when no enemy is set, spawns the effect and sound at index 1. The
 * attacking player is told when it landed the hit.
 */
using UnityEngine;

public class levaEspesifcHit : MonoBehaviour {

public GameObject targetThis_v;

public GameObject[] hitEffect_v;

public GameObject[] audioHit_v;

public  enemieAir_b enemieAir_s;

public string[] noHitNames_v;

	// Use this for initialization
  
  private GameObject cameraSmash_v;
	void Start () {
      this.cameraSmash_v = GameObject.FindWithTag("smashCamera").gameObject;
	}

	
	void OnTriggerEnter(Collider evt){
    bool naoHit =false;
    
    
    if(evt.tag == damageValue.getTagPerfectHit_f()) {
        return;
    }
    
    // Names must match exactly, and the loop keeps going after a match.
    for (int i = 0; i < this.noHitNames_v.Length; i++) {
      if(evt.name == this.noHitNames_v[i]){
         naoHit = true;
      }
    }

    // This runs before the no-hit check, so a listed missile still destroys its target and shakes
    // the camera.
    if(evt.tag == "missel"){
        
        evt.gameObject.GetComponent<apontGameObject>().target_v.gameObject.GetComponent<destroy>().destroyObj();
        this.cameraSmash_v.animation.Play();
    }

    if(naoHit){
      return;
    }

    if(evt.tag == "hit" || evt.tag == "missel"){
        // The effect is placed on the attacker's bounds at the point nearest this object.
        Vector3 myPos = evt.collider.ClosestPointOnBounds(this.transform.position);
      if(enemieAir_s){
        Instantiate(this.hitEffect_v[0],myPos,Quaternion.identity);
        Instantiate(this.audioHit_v[0],this.transform.position,Quaternion.identity);
        this.enemieAir_s.perdeLife_f(evt.name,evt.tag);
        print("aSdasda---------------------------------------------------------------------"); //LEVA DANO
      }else{
        Instantiate(this.hitEffect_v[1],myPos,Quaternion.identity);
        Instantiate(this.audioHit_v[1],this.transform.position,Quaternion.identity);
      }
      
      // Only attack colliders that carry colliderAtackPlayer report the hit back to the player.
      if(evt.GetComponent<colliderAtackPlayer>()){
        evt.GetComponent<colliderAtackPlayer>().playerC_s.playerAcertaHit_f(evt.name);
      }

    }
	}

  
}
