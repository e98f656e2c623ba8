/*
 * Drives an enemy's attacks with coroutines. In atomic mode it spawns attack_v on a fixed cycle
 * and wires its animations to animation_v. Otherwise it fires pushed projectiles and plays
 * anNameShot_v, either continuously or in alternating shoot and pause windows.
 */
using UnityEngine;
using System.Collections;

public class anTumorIAtomic : MonoBehaviour {
	public Transform pointAdd_v;
	public GameObject attack_v;
	public float timeCicle_v;
	public float force_v;
	public Vector2 timmingDontShot_v;
	public Vector2 timmingShot_v;
	public string anNameShot_v = "bombingTShot";
	public Animation animation_v;
	public bool atomic_v;
	private float timeCicleR_v;
	private bool noLoop_v;
	// Use this for initialization
	void Start () {
		// With timeCicle_v 10, the first atomic attack comes after 2 seconds and then one every
		// 10.
		timeCicleR_v = timeCicle_v - 8;
		if(atomic_v){
			StartCoroutine(attackCicle_f());
		}else{
			// Both pause bounds must be nonzero to use shoot/pause windows; otherwise bombing runs
			// without pauses.
			if(timmingDontShot_v.x != 0 && timmingDontShot_v.y != 0){
				StartCoroutine(dontShot_f());
			}else{
				StartCoroutine("attackCicleBombing_f");
			}

		}
	}

	IEnumerator dontShot_f(){
		noLoop_v = false;
		// Bombing is started by name so StopCoroutine with that name can end it. Stopping before
		// starting keeps two bombing loops from running at once.
		StopCoroutine("attackCicleBombing_f");
		StartCoroutine ("attackCicleBombing_f");
		yield return new WaitForSeconds(Random.Range(timmingShot_v.x,timmingShot_v.y));
		// Also keeps any bombing loop still waiting from firing or rescheduling during the pause.
		noLoop_v = true;
		StopCoroutine("attackCicleBombing_f");
		yield return new WaitForSeconds(Random.Range(timmingDontShot_v.x,timmingDontShot_v.y));
		StartCoroutine(dontShot_f());
	}


	IEnumerator attackCicle_f(){

		yield return new WaitForSeconds(timeCicleR_v);

		GameObject attack_a = Instantiate(attack_v,pointAdd_v.position,pointAdd_v.transform.rotation) as GameObject;
		// The spawned attack must carry at least three playAnimation components, and each one is
		// pointed at animation_v.
		playAnimation[] anplay = attack_a.GetComponents<playAnimation>();
		anplay[0].objAnimation = animation_v;
		anplay[1].objAnimation = animation_v;
		anplay[2].objAnimation = animation_v;
		attack_a.transform.parent = transform;
		timeCicleR_v = timeCicle_v;
		StartCoroutine (attackCicle_f());
	}

	IEnumerator attackCicleBombing_f(){

		yield return new WaitForSeconds(timeCicle_v);
		if(!noLoop_v){
			GameObject attack_a = Instantiate(attack_v,pointAdd_v.position,pointAdd_v.transform.rotation) as GameObject;
			// Scaled by the deltaTime of the frame the coroutine resumes on, so the push varies
			// with frame time.
			attack_a.rigidbody.AddForce (transform.up * force_v * Time.deltaTime);
			animation_v.Play(anNameShot_v);
			StartCoroutine ("attackCicleBombing_f");
		}
	}
}
