/*
 * Destroys objDestroy_v, or this object when unset, after seconds_v seconds, first spawning
 * addOnDestroy_v at its position if one is set. A negative seconds_v skips the timer, so
 * destruction happens only when destroyObj is called.
 */
using UnityEngine;
using System.Collections;

public class destroy : MonoBehaviour {
    public GameObject addOnDestroy_v;
    public GameObject objDestroy_v;
    public bool addOnDestroyParentObjtDestroyParent_v;
    public Transform rotationAddOndestroy_v;
    public float seconds_v = 1;
    
    
	public void Start () {
        // Falls back to this object if none is set, also for a destroyObj called by hand.
        if (!objDestroy_v) {
            objDestroy_v = gameObject;
        }
        if (seconds_v < 0)
        {
            return;
        }
        StartCoroutine(destroy_f());
	}

    public void destroyObj(){
        if (addOnDestroy_v) {
            Transform t = addOnDestroy_v.transform;
            // The spawn keeps the prefab's own rotation unless rotationAddOndestroy_v supplies
            // one.
            if (rotationAddOndestroy_v)
            {
                t = rotationAddOndestroy_v.transform;
            }
            GameObject g = Instantiate(addOnDestroy_v, objDestroy_v.transform.position, t.rotation) as GameObject;
            // With this flag, the spawned object takes the destroyed object's parent, so it stays
            // in the same hierarchy after the target is gone.
            if (addOnDestroyParentObjtDestroyParent_v)
            {
                g.transform.parent = objDestroy_v.transform.parent;
            }
        }
        Destroy(objDestroy_v.gameObject);
    }

    IEnumerator destroy_f()
    {
        yield return new WaitForSeconds(seconds_v);
        destroyObj();
    }
}
