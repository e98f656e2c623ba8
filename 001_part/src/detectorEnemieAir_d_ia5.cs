/*
 * Reports this trigger's own object name to enemie_s while the player is inside it, and "none"
 * when the player leaves.
 */
using UnityEngine;

public class detectorEnemieAir_d_ia5 : MonoBehaviour {

	public enemieAir_b enemie_s;
	
	// Use this for initialization
	void Start () {
	
	}
	
	void OnTriggerStay (Collider evt) {
		if(evt.tag == "Player"){
			enemie_s.areaDetecao_f(name);
		}
	}
	
	void OnTriggerExit (Collider evt) {
		if(evt.tag == "Player"){
			enemie_s.areaDetecao_f("none");
		}

	}
}
