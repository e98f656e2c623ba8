/*
 * Drives the rigidbody at a constant speed along the object's right axis: "di" goes right and any
 * other value goes left. With soreitaDirecao_v set, Start picks one of the two at random. When a
 * matching rotation transform is given, it also turns objRotation_v to match.
 */
using UnityEngine;

public class constanteMove : MonoBehaviour
{
    public string direcao_v;
    public int vel_v = 0;
    public bool soreitaDirecao_v;
    public GameObject objRotation_v;
    public Transform rotationDi_v;
    public Transform rotationEs_v;

    Vector3 localangularvelocity;
    void Start()
    {
        if (soreitaDirecao_v)
        {
            // With int bounds, Random.Range excludes the maximum, so it returns 0 or 1 with even
            // chance.
            if (Random.Range(0, 2) == 1)
            {
                direcao_v = "di";
                if (rotationDi_v)
                {
                    objRotation_v.transform.rotation = rotationDi_v.rotation;
                }
            }
            else
            {
                direcao_v = "es";
                if (rotationEs_v)
                {
                    objRotation_v.transform.rotation = rotationEs_v.rotation;
                }
            }
        }
    }
    void FixedUpdate()
    {
        if (enabled)
        {
            if (direcao_v == "di")
            {
                // The velocity is multiplied by the physics step, so vel_v 100 with a 0.02 s step
                // gives 2 units per second.
                rigidbody.velocity = transform.right * (float)vel_v * Time.deltaTime;
            }
            else
            {
                rigidbody.velocity = -transform.right * (float)vel_v * Time.deltaTime;
            }
        }
    }

}
