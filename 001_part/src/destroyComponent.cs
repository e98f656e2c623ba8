/*
 * Destroys only the component cmp_v, seconds_v seconds after Start, and leaves the object itself.
 */
using UnityEngine;

public class destroyComponent : MonoBehaviour {
    public Component cmp_v;
    public float seconds_v;
    
	// Use this for initialization
	void Start () {
        Destroy(cmp_v, seconds_v);   
    }
}
