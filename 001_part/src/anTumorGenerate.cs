/*
 * Destroys a tumor object on request: it spawns the destroy effect, activates the main model and
 * the listed objects, optionally plays an animator state, and then destroys itself.
 */
using UnityEngine;
using System;

public class anTumorGenerate : MonoBehaviour {
    public GameObject effectDestroyTumor_v;
    public GameObject mainModel_v;
    public Transform center_v;
    public GameObject[] activeOnDestroy;
    public Animator an;
    public String playAnimatorOnDestroy;
    public void destroyTumor () {
        // z is fixed at -5, and x and y come from center_v when it is assigned, otherwise from
        // this object.
        Vector3 centeRPosition = new Vector3 (0f, 0f, -5f);
        if (center_v) {
            centeRPosition.x = center_v.position.x;
            centeRPosition.y = center_v.position.y;
        }else{
            centeRPosition.x = transform.position.x;
            centeRPosition.y = transform.position.y;
        }
        GameObject effectDestroy_a = (GameObject) Instantiate(effectDestroyTumor_v, centeRPosition , transform.rotation);
        if (mainModel_v)
        {
            mainModel_v.gameObject.active = true;
        }
        for (int i = 0; i < activeOnDestroy.Length; i++) {
            if (activeOnDestroy[i])
            {
                GameObject obj = activeOnDestroy[i];
                obj.active = true;
            }
        }
        // Plays only when a state name is set, in which case an must be assigned.
        if (playAnimatorOnDestroy.Length > 0) this.an.Play(playAnimatorOnDestroy);
        Destroy(this.gameObject);
    }
}
