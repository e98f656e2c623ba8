/*
 * After seconds_v the enemy is flagged as exiting and raised to its high floating height, then
 * destroyed secondsDestroy_v later, which is 128 s in total with the defaults.
 */
using UnityEngine;
using System.Collections;

public class enemieExit : MonoBehaviour {

	public enemieAir_b enemieAir_s;
	public bool exit_v;
	public int seconds_v = 120;
	public int secondsDestroy_v = 8;

	// Use this for initialization
	void Start () {
		StartCoroutine(count());
	}

	public bool getExit_f(){
		return exit_v;
	}

	private IEnumerator count(){
		yield return new WaitForSeconds(seconds_v);
		print("exit");
		exit_v = true;
		enemieAir_s.setAlturaFlutua_f(enemieAir_s.alturaFlutuaAlta_v);
		yield return new WaitForSeconds(secondsDestroy_v);
		Destroy(gameObject);

	}

}
