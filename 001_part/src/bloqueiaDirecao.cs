/*
 * Locks chosen axes of the object's world position to their values at Start, checked every frame.
 * Flags 0, 1 and 2 of directionDisable_v lock x, y and z.
 */
using UnityEngine;

public class bloqueiaDirecao : MonoBehaviour {

    Vector3 myInitialPosition_v;
    /// <summary>
    /// The array must keep at least three entries, because Update reads indices 0 to 2.
    /// </summary>
    public bool[] directionDisable_v = new bool[3];
	// Use this for initialization
	void Start () {
        myInitialPosition_v = transform.position;
	}
	
	// Update is called once per frame
	void Update () {
        // Each locked axis is corrected on the same copy, so one frame can restore several axes at
        // once.
        Vector3 v = transform.position;
        if (directionDisable_v[0] && v.x != myInitialPosition_v.x) {
            v.x = myInitialPosition_v.x;
            transform.position = v;
        }
        if (directionDisable_v[1] && v.y != myInitialPosition_v.y) {
            v.y = myInitialPosition_v.y;
            transform.position = v;
        }
        if (directionDisable_v[2] && v.z != myInitialPosition_v.z)
            {
                v.z = myInitialPosition_v.z;
                transform.position = v;
            }
	}
}
