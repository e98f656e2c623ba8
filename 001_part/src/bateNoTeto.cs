/*
 * Keeps a body within maxDistance_v of the object tagged "planeta". Past that distance it disables
 * the listed scripts and pushes the body back. Once it is inside again, it re-enables them.
 */
using UnityEngine;

public class bateNoTeto : MonoBehaviour {

	public Transform target_v;
	public Rigidbody rg_v;
	public MonoBehaviour[] scrUnable_s;

	public float maxDistance_v;
	public float force;
	public bool zeraVeloContinuo_v;
	public float modfyForce_v = 1;

	private Transform planeta_v;
	private float distance_v;
	private bool bateuTeto_v;

	// Use this for initialization
	void Start () {
		if(!target_v)target_v = this.transform;
		planeta_v = GameObject.FindGameObjectWithTag("planeta").transform;
	}
	public bool getBateuTeto_f(){
		return bateuTeto_v;
	}
	private void enable_f(bool evt)
	{
		for(int i=0;i<scrUnable_s.Length;i++)
		{
			scrUnable_s[i].enabled = evt;
		}
	}
	// Update is called once per frame
	void Update () 
	{
		if(!this.enabled)return;
		if(!target_v)return;
		distance_v = Vector3.Distance(target_v.position,planeta_v.position);
		if(distance_v>maxDistance_v)
		{
			if(scrUnable_s!=null && scrUnable_s.Length>0)enable_f(false);
			if(!bateuTeto_v)
			{
				// Velocity is zeroed only on the first frame past the limit, tracked by
				// bateuTeto_v, so outward momentum stops once. getBateuTeto_f exposes this flag.
				rg_v.velocity = Vector3.zero;
				bateuTeto_v = true;
			}
			if(zeraVeloContinuo_v)rg_v.velocity = Vector3.zero;
			// Pushes along the target's down axis with force times modfyForce_v, scaled by
			// Time.deltaTime each frame.
			rg_v.AddForce(-target_v.transform.up*force*modfyForce_v*Time.deltaTime);
		}
		else
		{
			if(scrUnable_s!=null && scrUnable_s.Length>0)enable_f(true);
			bateuTeto_v = false;
		}
	}
}
