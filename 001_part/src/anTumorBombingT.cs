/*
 * Every 3.5 seconds after Start, spawns one bubble per bolhasForceX_v entry plus one extra bubble
 * at pointAdd_v, pushes each with random sideways and upward forces, and plays the shot animation.
 */
using UnityEngine;
using System.Collections;

public class anTumorBombingT : MonoBehaviour {
	public Transform pointAdd_v;
	public GameObject bolhas_v;
	public Transform enemie_v;
	public Vector2[] bolhasForceX_v;
	public Vector2[] bolhasForceY_v;
	public Vector2 forceLastPX;
	public Vector2 forceLastPY;
	public int[] difXCountVez_0;
	private int countVezShot_v = 0;
	private int vezShot_v = 0;
	// Use this for initialization
	void Start () {
		StartCoroutine(shot_f(3.5f));

	
	}

	IEnumerator shot_f(float time){
		yield return new WaitForSeconds(time);
		addShots_f();
		animation.Play ("bombingTShot");
		// Reschedules itself rather than looping, so each shot runs in a new coroutine.
		StartCoroutine(shot_f(3.5f));
	}

	void addShots_f(){
		int[] dif = new int[bolhasForceX_v.Length];
		// Only the entry at vezShot_v gets an x offset and all others stay 0. Because vezShot_v
		// goes 0, then 1, then 3, bolhasForceX_v and difXCountVez_0 need at least four entries by
		// the third shot.
		dif[vezShot_v] = difXCountVez_0[vezShot_v];
		for (int i = 0; i < bolhasForceX_v.Length; i++){
			float shotX = Random.Range(bolhasForceX_v[i].x + dif[i],bolhasForceX_v[i].y + dif[i]);
			float shotY = Random.Range(bolhasForceY_v[i].x,bolhasForceY_v[i].y);
			GameObject bolha_a = Instantiate(bolhas_v,pointAdd_v.position,enemie_v.transform.rotation) as GameObject;
			bolha_a.rigidbody.AddForce(transform.right * shotX * 0.018f);
			bolha_a.rigidbody.AddForce(transform.up * shotY * 0.018f);
		}
		// Integer Random.Range excludes the max, so this is 0 or 1. On 1 the field itself is
		// negated, so the flipped direction carries into later shots.
		int shotRandomLast = Random.Range(0,2);

		if(shotRandomLast == 1){
			forceLastPX.x *= -1;
			forceLastPX.y *= -1;
		}
		GameObject bolhaLast_a = Instantiate(bolhas_v,pointAdd_v.position,enemie_v.transform.rotation) as GameObject;
		bolhaLast_a.rigidbody.AddForce(transform.right * Random.Range(forceLastPX.x,forceLastPX.y) * 0.018f);
		bolhaLast_a.rigidbody.AddForce(transform.up * Random.Range(forceLastPY.x,forceLastPY.y) * 0.018f);
		// Trace from count 0: the first shot sets vezShot_v to 1, the next sets 3, then 1,
		// alternating from there.
		if(countVezShot_v < 1){
			countVezShot_v ++;
			vezShot_v = 1;
		}else{
			countVezShot_v = 0;
			vezShot_v = 3;
		}
	}

	void countShot_f(){
		animation.Play("tumorBomberStand");
	}

}
