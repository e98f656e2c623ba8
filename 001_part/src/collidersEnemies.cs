/*
 * Passes Player trigger events from this collider to whichever enemy scripts are assigned. Enter
 * reaches enemie_a, enemieAir_b and the cannon shell. Stay also reaches iaRoundy with the player's
 * transform. Exit reaches all four, and iaRoundy gets null to clear its target. Unset references
 * are skipped, so one collider can serve several enemy types.
 */
using UnityEngine;

public class collidersEnemies : MonoBehaviour {
    public iaRoundy enemieRoundy_s;
    public enemie_a enemieA_s;
    public enemieAir_b enemieAir_s;
    public canhaoEnemieShell canhaoEnemieShell_v;
    

	void Start () {
        // enemieA_s is taken from the parent only when the Inspector left it empty. The object
        // needs a parent, because transform.parent is read before any check.
        if (transform.parent.GetComponent<enemie_a>() && !enemieA_s) {
            enemieA_s = transform.parent.GetComponent<enemie_a>();
        }
	}
	
	void OnTriggerEnter(Collider evt) {
        if (evt.tag == "Player") {
            if (enemieA_s)
            {
                // enemie_a and enemieAir_b also receive this collider's object, so one enemy can
                // tell its several sensing colliders apart.
                enemieA_s.detectPlayerOn_f(gameObject, evt.collider.gameObject);
            }
            if (enemieAir_s)
            {
                enemieAir_s.detectPlayerOn_f(gameObject, evt.gameObject);
            }
            if (canhaoEnemieShell_v)
            {
                canhaoEnemieShell_v.detectPlayerOn_f();
            }
        }
	}
    void OnTriggerStay(Collider evt)
    {
        if (evt.tag == "Player")
        {
            if (enemieA_s)
            {
                enemieA_s.detectPlayerStay_f(gameObject, evt.gameObject);
            }
            if (enemieAir_s)
            {
                enemieAir_s.detectPlayerStay_f(gameObject, evt.gameObject);
            }
            if (canhaoEnemieShell_v) {
                canhaoEnemieShell_v.detectPlayerStay_f();
            }
            if (enemieRoundy_s)
            {
                enemieRoundy_s.detect_f(evt.transform);
            }
        }
    }
    void OnTriggerExit(Collider evt)
    {
        if (evt.tag == "Player")
        {
            if (enemieAir_s)
            {
                enemieAir_s.detectPlayerOff_f();
            }
            if (enemieA_s)
            {
                enemieA_s.detectPlayerOff_f(gameObject, evt.collider.gameObject);
            }
            if (canhaoEnemieShell_v)
            {
                canhaoEnemieShell_v.detectPlayerOff_f();
            }
            if (enemieRoundy_s)
            {
                // Passing null is the signal that the player has left the detection area.
                enemieRoundy_s.detect_f(null);
            }
        }
    }
}
