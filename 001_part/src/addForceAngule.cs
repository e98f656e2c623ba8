/*
 * On Start, applies one push along this object's right axis and one along its up axis, each
 * reversed when its flag is set and scaled by 0.018.
 */
using UnityEngine;

public class addForceAngule : MonoBehaviour {
    public bool esquerda_v;
    public bool baixo_v;
    public float forceX;
    public float forceY;
	void Start () {
        if(!esquerda_v)
            GetComponent<Rigidbody>().AddForce(transform.right * forceX * 0.018f);
        else
            GetComponent<Rigidbody>().AddForce(-transform.right * forceX * 0.018f);

        if (!baixo_v)
            GetComponent<Rigidbody>().AddForce(transform.up * forceY * 0.018f);
        else
            GetComponent<Rigidbody>().AddForce(-transform.up * forceY * 0.018f);
    }
}
