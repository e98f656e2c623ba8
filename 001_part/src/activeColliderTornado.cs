/*
 * Blinks this object's collider on and off, and pushes objects passed to trigger_f. Objects closer
 * than 8.8 units are pushed up; every object is pushed sideways in the direction set by
 * cm_s.direcao_v. Forces are scaled by Time.deltaTime.
 */
using UnityEngine;
using System.Collections;

public class activeColliderTornado : MonoBehaviour {
	public float timePisca_v;

	public float upForce_v;
	public float sideForce_v;

	public constanteMove cm_s;

	void Start () {
		StartCoroutine(pisca_f());
	}
	
	/// <summary>
	/// Each cycle keeps the collider on for timePisca_v seconds, then off for the same time, then
	/// starts a new copy of itself.
	/// </summary>
	IEnumerator pisca_f()
	{
		collider.enabled = true;
		yield return new WaitForSeconds(timePisca_v);
		collider.enabled = false;
		yield return new WaitForSeconds(timePisca_v);
		StartCoroutine(pisca_f());
	}

	public void trigger_f(GameObject evt, float dis){
		Rigidbody target;

		if(evt.GetComponent<Rigidbody>())
		{
			target = evt.GetComponent<Rigidbody>();
		}else if(evt.GetComponent<apontGameObject>()){
			target = evt.GetComponent<apontGameObject>().target_v.GetComponent<Rigidbody>();
		}else{
			print("nao existe rigidbody e nem apontador");
			return;
		}
		
		if(evt!=null){
			if(dis < 8.8f)
			{
				if(target.gameObject.name != "Snaily")
				{
					target.AddForce(evt.transform.up * upForce_v * Time.deltaTime);
				}
			}

			if(cm_s.direcao_v == "di")
			{
				target.AddForce(evt.transform.right * sideForce_v * Time.deltaTime);
			}else{
				target.AddForce(-evt.transform.right * sideForce_v * Time.deltaTime);
			}
		}
	}
}
