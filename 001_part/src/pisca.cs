/*
 * Blinks the renderer off and on, each for half of frequence_v, maxPisca_v times, then removes
 * this component.
 */
using UnityEngine;
using System.Collections;

public class pisca : MonoBehaviour {
	public float frequence_v=0.5f;
	public int maxPisca_v=5;
	int countPisca_v;

	void Start () {
		pisca_f();
	}
	void pisca_f() {
		StopCoroutine("piscaR_f");
		StartCoroutine("piscaR_f");

		// Checked after restarting the coroutine, whose first step has already hidden the
		// renderer, so the renderer is shown again here.
		if(countPisca_v>=maxPisca_v) {
			renderer.enabled=true;
			Destroy(this);
		}
	}
	IEnumerator piscaR_f() {
		renderer.enabled=false;
		yield return new WaitForSeconds(frequence_v/2.0f);
		renderer.enabled=true;
		yield return new WaitForSeconds(frequence_v/2.0f);
		countPisca_v+=1;
		pisca_f();
	}
}
