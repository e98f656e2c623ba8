/*
 * Spawns pickups when called: either a single power-up, or a random number of mp_v and pp_v copies
 * scattered around the object. Awake fixes the spawn anchor and rolls the counts and offsets;
 * drop_f rolls fresh offsets for every copy it spawns.
 */
using UnityEngine;

public class dropItem : MonoBehaviour {

    public GameObject mp_v;
    public GameObject pp_v;
    public GameObject powerUp_v;
    public int numPorcentPP_v = 50;
    public int minQuant_mp = 2;
    public int maxQuant_mp = 2;
    public int maxQuant_pp = 1;
    public int minQuant_pp = 1;
    public float disRandomPosition_v = 0.5f;
    public float zPosition_v = -8;

    public Transform targetPosition_v;

    private int quant_mp;
    private int quant_pp;
    private Vector2 randomAddPosition_mp;
    private Vector2 randomAddPosition_pp;

    void Awake(){
        if(!targetPosition_v){
            targetPosition_v = this.transform;
        }
        calcRandomPosition_f();
    }

    void calcRandomPosition_f(){
        // Int Random.Range excludes its upper bound, hence the +1: with min 2 and max 2 the count
        // is always 2.
        quant_mp = Random.Range(minQuant_mp, maxQuant_mp + 1);
        quant_pp = Random.Range(minQuant_pp, maxQuant_pp + 1);
        // In the level named gamePlayNucleo the pp_v count is zeroed, so no pp_v copies spawn
        // there.
        if (Application.loadedLevelName == "gamePlayNucleo")
        {
            quant_pp = 0;
        }
        randomAddPosition_mp.x = Random.Range(-disRandomPosition_v, disRandomPosition_v);
        randomAddPosition_mp.y = Random.Range(-disRandomPosition_v, disRandomPosition_v);
        randomAddPosition_pp.x = Random.Range(-disRandomPosition_v, disRandomPosition_v);
        randomAddPosition_pp.y = Random.Range(-disRandomPosition_v, disRandomPosition_v);
    }

    public void drop_f(){
        // When a power-up is set it replaces the whole mp/pp drop.
        if (powerUp_v)
        {
            Instantiate(powerUp_v, this.transform.position, powerUp_v.transform.rotation);
        }
        else
        {
            for (int i = 0; i < quant_mp; i++)
            {
                calcRandomPosition_f();
                Vector3 pos = targetPosition_v.position;
                pos.x += randomAddPosition_mp.x;
                pos.y += randomAddPosition_mp.y;
                // z is forced to zPosition_v instead of the anchor's depth.
                pos.z = zPosition_v;
                Instantiate(mp_v, pos, mp_v.transform.rotation);
            }

            // Rolls 0..100 inclusive; with numPorcentPP_v at 50, 51 of the 101 outcomes spawn the
            // pp_v copies.
            if (Random.Range(0, 100 + 1) <= numPorcentPP_v)
            {

                for (int i = 0; i < quant_pp; i++)
                {
                    calcRandomPosition_f();
                    Vector3 pos = this.transform.position;
                    pos.x += randomAddPosition_pp.x;
                    pos.y += randomAddPosition_pp.y;
                    pos.z = zPosition_v;
                    Instantiate(pp_v, pos, pp_v.transform.rotation);
                }
            }
        }
    }
}
