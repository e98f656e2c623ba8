/*
 * Eases this transform toward target_v on the enabled axes; if target_v is unset, Awake finds it
 * by tagNameTarget_v. Each frame an axis moves by its gap times its sensibility times deltaTime,
 * settling at the target minus discont. For example, x 10, target 4, sensibility 2 and deltaTime
 * 0.1 move x to 8.8.
 */
using UnityEngine;

public class segueConvencional : MonoBehaviour {
	public GameObject target_v;
	
	public float sensibilityx_v;
	public float sensibilityy_v;
	
	public float discontx;
	public float disconty;
	
	public bool cordenadasEnablex_v;
	public bool cordenadasEnabley_v;

	public string tagNameTarget_v;

	public float distanciaTarget_v;

	void Awake()
	{
		target_f();
	}
	
	public void target_f()
	{
		if(!target_v)
		{
			if(tagNameTarget_v != string.Empty)
			{
				target_v = GameObject.FindGameObjectWithTag(tagNameTarget_v).gameObject;
			}
		}
	}

	void Update () {
		if(!target_v)
		{
			return;
		}

		if(!enabled){
			return;
		}

		// This public distance is refreshed each frame before moving.
		distanciaTarget_v = Vector3.Distance(transform.position,target_v.transform.position);

		Vector3 var = transform.position;
		var.z = transform.position.z;

		Vector3 targetPos = target_v.transform.position;

		if(cordenadasEnablex_v)
		{
			float difx = var.x - target_v.transform.position.x + discontx;
			var.x -= difx*sensibilityx_v*Time.deltaTime;
		}
		if(cordenadasEnabley_v)
		{
			float dify = var.y - target_v.transform.position.y + disconty;
			var.y -= dify*sensibilityy_v*Time.deltaTime;
		}

		transform.position = var;
	}
}
