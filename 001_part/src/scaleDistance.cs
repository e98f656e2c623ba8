/*
 * Starts target_v at minScale_v. Once this object comes within minAltura_v of targetDistance_v
 * (the planeta-tagged object by default), it grows target_v by velScale_v per second on each axis.
 * When x reaches the original scale, it snaps to that scale and removes this component.
 */
using UnityEngine;

public class scaleDistance : MonoBehaviour {
	public Transform target_v;
	public Transform targetDistance_v;

	public float minAltura_v;
	public float velScale_v;

	float altura_v;

	Vector3 maxScale_v;
	public Vector3 minScale_v;

	bool scaleEnable_v;

	void Start () {
		if(!targetDistance_v)
		{
			targetDistance_v = GameObject.FindWithTag("planeta").transform;
		}

		maxScale_v = target_v.localScale;
		target_v.localScale = minScale_v;
	}
	
	void Update () {
		if(!targetDistance_v)
		{
			return;
		}

		altura_v = Vector3.Distance(transform.position,targetDistance_v.position);

		if(altura_v < minAltura_v)
		{
			scaleEnable_v = true;
		}

		if(scaleEnable_v)
		{
			if(target_v.localScale.x < maxScale_v.x)
			{
				Vector3 sum = target_v.localScale;
				sum.x += velScale_v * Time.deltaTime;
				sum.y += velScale_v * Time.deltaTime;
				sum.z += velScale_v * Time.deltaTime;
				target_v.localScale = sum;
			}else{
				target_v.localScale = maxScale_v;
				Destroy(this);
			}
		}
	}
}
