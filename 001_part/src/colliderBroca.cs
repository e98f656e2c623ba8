/*
 * Switches the collider on and off every velPisca_v seconds while broca_v is active or the first
 * tag is "dashPunch". Each cycle starts the next one.
 */
using UnityEngine;
using System.Collections;

public class colliderBroca : MonoBehaviour {

	public GameObject broca_v;
	public float velPisca_v = 0.05f;
	
	public void start_f()
	{
		StartCoroutine("pisca_f");
	}
	private IEnumerator pisca_f()
	{
		if((broca_v && broca_v.gameObject.active) || GetComponent<tags>().tags_v[0]=="dashPunch")
		{
			collider.enabled = true;
			yield return new WaitForSeconds(velPisca_v);
			collider.enabled = false;
			yield return new WaitForSeconds(velPisca_v);
			StartCoroutine(pisca_f());
		}
	}
	void OnDisable(){
		StopCoroutine("pisca_f");
	}
}
