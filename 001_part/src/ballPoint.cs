/*
 * Gives each ball a random number and a random drift direction. While two same-tagged balls
 * overlap, the higher-numbered one slides away so the pair separates, and the mp_pp_seguePlayer
 * component is switched on shortly after start.
 */
using UnityEngine;
using System.Collections;

public class ballPoint : MonoBehaviour
{
    public float myNum_v;
    float velDislocX_v, velDislocY_v;
    public float velDisloc_v = 1;

    void Awake()
    {
        randomMyNum_f();

        velDislocX_v = velDisloc_v;
        velDislocY_v = velDisloc_v;


        // The range gives 0 to 4. Case 0 keeps both axes positive for a diagonal; cases 1 and 2
        // move only along negative X or negative Y; case 3 moves only along Y and case 4 only
        // along X.
        switch(Random.Range(0,5))
        {
            case 1: velDislocX_v *= -1;
                    velDislocY_v = 0;
                    break;
            case 2: velDislocY_v *= -1;
                    velDislocX_v = 0;
                    break;
            case 3: velDislocX_v = 0;
                break;
            case 4: velDislocY_v =0;
                break;
        }
    }
    void Start()
    {
        StartCoroutine(startSegue_f());
    }

    IEnumerator startSegue_f()
    {
        yield return new WaitForSeconds(0.2f);
        this.GetComponent<mp_pp_seguePlayer>().enabled = true;
    }

    void OnTriggerStay (Collider evt) 
    {
        if (evt.gameObject.CompareTag(this.tag))
        {
            if (evt.GetComponent<ballPoint>())
            {
                if (myNum_v == evt.GetComponent<ballPoint>().myNum_v)
                {
                    // Rerolling on a tie lets the comparison below pick which ball moves.
                    randomMyNum_f();
                }
                if (myNum_v > evt.GetComponent<ballPoint>().myNum_v)
                {
                    this.transform.Translate(velDislocX_v, velDislocY_v, 0);
                    
                    

                }
            }
        }
    }

    void randomMyNum_f()
    {
        myNum_v = Random.Range(0, 100);
    }
}
