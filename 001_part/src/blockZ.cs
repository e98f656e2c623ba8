/*
 * Each physics step forces the object's world z back to myZ and leaves x and y free.
 */
using UnityEngine;

public class blockZ : MonoBehaviour {
    public float myZ;
	
	void FixedUpdate () {
        if (transform.position.z != myZ)
        {
            Vector3 v = transform.position;
            v.z = myZ;
            transform.position = v;
        }
	}
}
