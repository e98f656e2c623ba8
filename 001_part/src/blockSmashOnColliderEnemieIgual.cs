/*
 * Keeps smash enabled and ativeInative_v active every physics step. While two same-tagged blocks
 * overlap, the higher-numbered one turns them off, and FixedUpdate restores them once the overlap
 * ends.
 */
using UnityEngine;

public class blockSmashOnColliderEnemieIgual : MonoBehaviour {
    float distance_v, myNum_v;
    public enemie_a enemie_s;
    public enemieAir_b enemieAir_s;
    public GameObject ativeInative_v;
    void Awake()
    {
        randomMyNum_f();
    }


    /// <summary>
    /// FixedUpdate runs before the step's trigger callbacks, so OnTriggerStay re-disables these on
    /// every step the overlap lasts.
    /// </summary>
    void FixedUpdate ()
    {
        if (enemie_s && !enemie_s.getSmashEnable_f())
        {
            enemie_s.setSmashEnable_f(true);
        }
        if (enemieAir_s && !enemieAir_s.getSmashEnable_f())
        {
            enemieAir_s.setSmashEnable_f(true);
        }
        if (ativeInative_v && !ativeInative_v.active)
	    {
            ativeInative_v.gameObject.SetActive(true);
	    }
    }

    void OnTriggerEnter(Collider evt)
    {
        if (evt.collider.tag == this.tag)
        {
            if (evt.GetComponent<blockSmashOnColliderEnemieIgual>())
            {
                // Ties are rerolled only on entry; if the numbers stay equal, neither block
                // disables itself in OnTriggerStay.
                if (myNum_v == evt.GetComponent<blockSmashOnColliderEnemieIgual>().myNum_v)
                {
                    randomMyNum_f();
                }
            }
        }
    }

    void OnTriggerStay(Collider evt)
    {
        if (evt.gameObject.CompareTag(this.tag))
        {
            if (evt.GetComponent<blockSmashOnColliderEnemieIgual>())
            {

                // Example: with blocks numbered 70 and 30 overlapping, only the 70 block loses
                // smash and hides its object.
                if (myNum_v > evt.GetComponent<blockSmashOnColliderEnemieIgual>().myNum_v)
                {
                    if (enemie_s)
                    {

                        enemie_s.setSmashEnable_f(false);
                    }
                    if (enemieAir_s)
                    {

                        enemieAir_s.setSmashEnable_f(false);
                    }
                    if (ativeInative_v && ativeInative_v.active)
                    {
                        ativeInative_v.gameObject.SetActive(false);
                    }
                }

            }
        }
    }
    void OnTriggerExit(Collider evt)
    {
        
    }

    void randomMyNum_f()
    {
        // The integer overload gives whole numbers from 0 to 99.
        myNum_v = Random.Range(0, 100);
    }
}
