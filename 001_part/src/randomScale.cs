/*
 * At Start, gives target_v (this transform by default) a random scale in [minScale_v, maxScale_v],
 * with X equal to Y and Z forced to 0.
 */
using UnityEngine;

public class randomScale : MonoBehaviour {
	public float minScale_v;
	public float maxScale_v;
	public Transform target_v;
	private Vector3 rScale_v;

	void Start () {
		if(!target_v){
			target_v = transform;
		}

		rScale_v.x = Random.Range(minScale_v,maxScale_v);
		rScale_v.y = rScale_v.x;
		rScale_v.z = 0;
		target_v.localScale = rScale_v;
	}
}
