/*
 * Handles contact with the planet tagged planeta. While the target is closer than minDistance_v to
 * the planet's center, it disables the listed scripts and pushes the rigidbody along the target's
 * up direction every frame. Once the target is farther away, it re-enables those scripts.
 */
using UnityEngine;

public class bateNoChao : MonoBehaviour {
    public Transform target_v;
    public Rigidbody rg_v;
    public MonoBehaviour[] scrUnable_s;
    public float modfyForce_v = 1f;
    public float minDistance_v;
    public float force;
    private Transform planeta_v;
    private float distance_v;
    private bool bateuChao_v;
    public bool zeraVeloContinuo_v;

	void Start () {
        if (!target_v) {
            target_v = transform;
        }
        planeta_v = GameObject.FindGameObjectWithTag("planeta").transform;
    }    

    public bool getBateuChao_f () {
        return bateuChao_v;
    }
    
    void enable_f (bool evt) {
        for (int i =  0; i < scrUnable_s.Length; i++)
        {
            scrUnable_s[i].enabled = evt;
        }
    }
    
	void Update () {
        if (!enabled) { 
            return;
        }
        if  (!target_v) {
            return;
        }
        distance_v = Vector3.Distance(target_v.position,planeta_v.position);
        if (distance_v < minDistance_v)
        {
            if (scrUnable_s != null && scrUnable_s.Length > 0)
            {
                enable_f(false);
            }
            // Velocity is zeroed only on the first frame of contact, or on every frame when
            // zeraVeloContinuo_v is set, and bateuChao_v reports contact through getBateuChao_f.
            if (!bateuChao_v)
            {
                rg_v.velocity = Vector3.zero;
                bateuChao_v = true;
            }
            if (zeraVeloContinuo_v){ 
                rg_v.velocity = Vector3.zero;
            }
            // Scaled by deltaTime, so a force of 100 with modfyForce_v 1 at 0.02 s adds 2 per
            // frame.
            rg_v.AddForce(target_v.transform.up * force* modfyForce_v * Time.deltaTime);
        }else {
            if (scrUnable_s != null && scrUnable_s.Length > 0)
            { 
                enable_f(true);
            }
            bateuChao_v = false;
        }
    }
}
