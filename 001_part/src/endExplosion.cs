/*
 * Spawns random explosion prefabs and sounds in bursts until timingExplosion_v seconds have
 * passed, then destroys itself.
 */
using UnityEngine;
using System.Collections;

public class endExplosion : MonoBehaviour {

	public GameObject[] audios_v;
	public GameObject[] explosions_v;
	public Vector2 minRp_v;
	public Vector2 maxRp_v;
	public float minRs_v;
	public float maxRs_v;
	public float position_z;
	public float timingFrequence_v;
	public float minTimeUnityFrequence_v;
	public float maxTimeUnityFrequence_v;
	public int minRandomUnity_v;
	public int maxRandomUnity_v;
	public float timingExplosion_v;

	// Use this for initialization
	void Start () {
		StartCoroutine("explosion_f");
		StartCoroutine("timing_f");
	}

	private IEnumerator timing_f(){
		yield return new WaitForSeconds(timingExplosion_v);
		StopCoroutine("explosion_f");
		Destroy(gameObject);
	}

	private IEnumerator explosion_f(){

		// The integer Random.Range excludes its maximum, hence the +1: with 2 and 4 a burst holds
		// 2, 3 or 4 explosions.
		int unity = Random.Range( minRandomUnity_v, maxRandomUnity_v + 1);
		yield return new WaitForSeconds(timingFrequence_v);
		for(int a = 0; a < unity; a++){
			Vector3 position_a = new Vector3(Random.Range(minRp_v.x,maxRp_v.x),Random.Range(minRp_v.y,maxRp_v.y),position_z);
			float scaleR = Random.Range(minRs_v,maxRs_v);
			Vector3 scale_a = new Vector3(scaleR,scaleR,1);
			GameObject objAdd = explosions_v[Random.Range(0,explosions_v.Length)];
			GameObject obj = Instantiate(objAdd,position_a ,Quaternion.identity) as GameObject;
			obj.transform.localScale = scale_a;
			// Random.Range(0,2) picks index 0 or 1 of audios_v.
			Instantiate(audios_v[Random.Range(0,2)]);
			yield return new WaitForSeconds(Random.Range(minTimeUnityFrequence_v,maxTimeUnityFrequence_v));
		}
		// Restarting by name keeps the bursts looping and lets timing_f stop them with
		// StopCoroutine("explosion_f").
		StartCoroutine("explosion_f");
	}

}
