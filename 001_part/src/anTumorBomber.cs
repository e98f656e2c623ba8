/*
 * Fires a bubble volley 2 s after start and then every 15 s, each time resetting a shot counter
 * and playing the shot animation. Once countShot_f has been called 9 times since the last volley,
 * it plays the stand animation and disables colliderBolha_v.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class anTumorBomber : MonoBehaviour {
    private int countShot_v;
    public GameObject bolhas_v;
    public Transform enemie_v;

    public SphereCollider colliderBolha_v;

    void Start () {
        StartCoroutine(shot_f(2));
    }
    
    private IEnumerator shot_f (int time) {
        yield return new WaitForSeconds(time);
        addShots_f ();
        countShot_v = 0;
        animation.Play("tumorBomberShot");
        StartCoroutine(shot_f(15));
    }
    
    private void addShots_f () {
        Instantiate(bolhas_v, new Vector3(0f,-5.05f,0f), enemie_v.transform.rotation);
    }

    private void countShot_f () {
        countShot_v++;
        if (countShot_v >= 9) {
            animation.Play("tumorBomberStand");
            colliderBolha_v.enabled = false;
        }
    }
    
}
