/*
 * Calls setCorre_f(false) on the linked enemieAir_b whenever a collider tagged Player enters or
 * stays in this trigger.
 */
using UnityEngine;

public class stopRunOnColliderEnemieAir : MonoBehaviour {
    public enemieAir_b enemie_s;
	// Use this for initialization
	void Start () {
	
	}
    void OnTriggerEnter(Collider evt)
    {
        if (evt.collider.tag == "Player")
            enemie_s.setCorre_f(false);
    }
    void OnTriggerStay(Collider evt)
    {
        if (evt.collider.tag == "Player")
            enemie_s.setCorre_f(false);
    }
}
