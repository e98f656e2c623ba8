/*
 * On each enable, switches on the assigned AudioSource and its musicPlayRandom component.
 */
using UnityEngine;
using UnityEngine.UI;
public class activeAudioSourceOnEnable : MonoBehaviour {
	
	
	public AudioSource as_v;
	void OnEnable () {
		as_v.enabled = true;
		as_v.GetComponent<musicPlayRandom>().enabled = true;
	}
}
