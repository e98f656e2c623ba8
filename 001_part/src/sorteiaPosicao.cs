/*
 * Keeps a spawned object hidden on layer 20 while it slides sideways with gravitySorteiaPosition_v
 * gravity and ignores player collisions, for a random delay. apear_f then stops it and runs an
 * optional activeTumor_v lead-in. It waits while objEnemie_v is set, then reveals the model,
 * colliders, objects, scripts, layers and tag and restores the appear gravity values. The
 * Rigidbody and gravidade are removed after 0.2 s, and the component destroys itself after 0.21 s.
 * setColisao_f and changeVelPLimit_f record a colliding enemy and raise the slide multiplier.
 */
using UnityEngine;
using System.Collections;

public class sorteiaPosicao : MonoBehaviour {
	public GameObject an_v;
	public GameObject mainModel_v;
	public GameObject activeTumor_v;
	public GameObject effectApear_v;
	public GameObject centerPoint_v;
	public GameObject[] objMyLayerSet_v;
	public int[] numMyLayer_v;
	public string fistAnimationName_v;
	public string myTagAtivo_v;
	public int gravityAirApear_v = 5000;
	public int gravityAirRApear_v = 5000;
	public int gravitySorteiaPosition_v = 50;
	public int gravityGroundedApear_v = 50;
	public bool destroyRG_v = true;
	public bool destroyGravity_v = true;
	public bool destroyCenter_v = true;
	public bool activeModelOnApear_v = true;
	public string direcaoEscolhe_v;
	public int velEscolheP;
	public float timeAnimateActiveTumor_v;
	public float grudadoTetoDistance_v;
	public Collider[] enableCollidersOnApear;
	private GameObject player_v;
	private bool sorteando_v;
	public bool grudadoTeto_v;
	public MonoBehaviour enableCompoonentOnApear_v;
	public GameObject[] activeOnApear_v;
	public MonoBehaviour enableScrOnApear_v;
	public gravidade gravidade_s;
	private Transform planeta_v;
	private float maxVelEscolheVertical_v = 1000;
	private float velEscolheVertical_v;
	private Rigidbody rg_v;
	private bool colisaoEnemieLimit_v;
	private GameObject objEnemie_v;
	private bool changeDirection2_v;
	private float plussVelP = 1;
	private float numWait_v;

	void Awake(){
		if(GetComponent<Rigidbody>()){
			rg_v = GetComponent<Rigidbody>();
		}
		direcaoEscolhe_v = "es";
		// The int Random.Range(0,2) returns 0 or 1, so each side has even odds.
		if(Random.Range(0,2) == 1){
			direcaoEscolhe_v = "di";
		}
		sorteando_v = true;
		if(mainModel_v){
			mainModel_v.gameObject.active = false;
		}
		// Multiplies by 2 to 6, since the int max is exclusive: an inspector value of 100 becomes
		// 200 to 600.
		velEscolheP *= Random.Range(2,7);

		// Awake uses gravidade_s right away, so the object needs a gravidade component or an
		// assigned one.
		if(!gravidade_s){
			gravidade_s = GetComponent<gravidade>();
		}

		gravidade_s.velGAir = gravitySorteiaPosition_v;
		gravidade_s.velGGrounded = gravitySorteiaPosition_v;

		gameObject.layer = 20;

		activeObjApear_f(false);
		activeCollidersApear_f(false);
	}

	void Start () {
		planeta_v = GameObject.FindWithTag("planeta").transform;
		player_v = GameObject.FindWithTag("Player").gameObject;
		// Player collision stays ignored while hidden; destroyDespresiveComponent_f restores it.
		if(collider.enabled){
			Physics.IgnoreCollision (collider, player_v.collider,true);
		}
		StartCoroutine(startEscolhePosicao_f());
	}

	/// <summary>
	/// Passing false also clears objEnemie_v, which releases the wait loop in
	/// destroyDespresiveComponent_f.
	/// </summary>
	public void setColisao_f(bool colisao,GameObject obj){
		colisaoEnemieLimit_v = colisao;
		objEnemie_v = obj;
		if(!colisao){
			objEnemie_v = null;
		}
	}

	/// <summary>
	/// Integer multiplier from 5 to 9, used by Update while sorting or while a colliding enemy is
	/// recorded.
	/// </summary>
	public void changeVelPLimit_f(){
		plussVelP = Random.Range(5,10);
	}

	IEnumerator startEscolhePosicao_f(){
		// With int arguments this gives 2 to 7 whole seconds. With a myNum whose getFixApear_f is
		// false, it is a float from 0.9 to 5 seconds instead.
		float numR = Random.Range(2,8);
		if(GetComponent<myNum>() && !GetComponent<myNum>().getFixApear_f()){
			numR = Random.Range(0.9f,5);
		}
		yield return new WaitForSeconds(numR);

		sorteando_v = false;

		apear_f();
	}

	IEnumerator changeDirection2_f(){
		int a = 0;
		while(a < 1){
			int r = Random.Range(0,2);
			if(r == 0){
				direcaoEscolhe_v = "es";
			} else {
				direcaoEscolhe_v = "di";
			}

			yield return new WaitForSeconds(0.1f);
			if(direcaoEscolhe_v == objEnemie_v.GetComponent<sorteiaPosicao>().direcaoEscolhe_v){
				a = 0;
			} else {
				a = 3;
			}
			a++;
		}
	}

	void Update () {
		// Velocity is overwritten every frame: velEscolheP 300, plussVelP 1 and deltaTime 0.02
		// give 6 units along the chosen side.
		if(rg_v && !rg_v.isKinematic){
			if(sorteando_v || colisaoEnemieLimit_v){
				if(direcaoEscolhe_v == "di"){
					rigidbody.velocity = transform.right * plussVelP * velEscolheP * Time.deltaTime;
				} else {
					rigidbody.velocity = -transform.right * plussVelP * velEscolheP * Time.deltaTime;
				}
			}
		}

		// After sorting, keeps the object at grudadoTetoDistance_v from the planet centre.
		// Velocity along -up is 1000 times the gap, times deltaTime, so the sign flips once the
		// object passes the target. For example, a target of 10 and a distance of 9.5 give
		// 500*deltaTime.
		if(rg_v && grudadoTeto_v && !sorteando_v && !rg_v.isKinematic){
			float distancia = Vector3.Distance(transform.position,planeta_v.position);
			if(distancia == grudadoTetoDistance_v){
				if(!colisaoEnemieLimit_v){
					rigidbody.velocity = Vector3.zero;
				} else {
					plussVelP = 8;
				}
			} else {
				float distancia_abs = distancia - grudadoTetoDistance_v;
				if(distancia_abs < 0){
					distancia_abs *= -1;
				}
				velEscolheVertical_v = maxVelEscolheVertical_v * (grudadoTetoDistance_v-distancia);
				rigidbody.velocity = -transform.up * velEscolheVertical_v * Time.deltaTime;
			}
		}
	}

	void apear_f(){
		if(!rigidbody.isKinematic){
			rigidbody.velocity = Vector3.zero;
		}
		sorteando_v = false;
		StartCoroutine(destroyDespresiveComponent_f());
	}

	IEnumerator destroyDespresiveComponent_f(){
		// Waits 1 s by default, or timeAnimateActiveTumor_v when there is a lead-in object.
		numWait_v = 1;
		if(activeTumor_v){
			numWait_v = timeAnimateActiveTumor_v;
			activeTumor_v.active = true;
		}

		yield return new WaitForSeconds(numWait_v);

		int iu = 0;
		// Polls every 0.1 s: iu returns to 1 while objEnemie_v is set and jumps past 2 once it is
		// cleared.
		while(iu < 2){
			yield return new WaitForSeconds(0.1f);
			if(objEnemie_v){
				iu = 0;
			} else {
				iu = 3;
			}
			iu++;
		}

		if(activeTumor_v && effectApear_v){
			if(centerPoint_v){
				Instantiate(effectApear_v,centerPoint_v.transform.position, effectApear_v.transform.rotation);
			} else {
				Instantiate(effectApear_v,transform.position, effectApear_v.transform.rotation);
			}
		}

		if(mainModel_v && activeModelOnApear_v){
			mainModel_v.gameObject.active = true;
		}

		if(an_v){
			an_v.GetComponent<Animator>().Play(fistAnimationName_v);
		}

		if(collider.enabled){
			Physics.IgnoreCollision (collider, player_v.collider,false);
		}

		// numMyLayer_v is read in parallel and must be at least as long as objMyLayerSet_v.
		for(int i = 0 ; i < objMyLayerSet_v.Length ; i++){
			GameObject ob = objMyLayerSet_v[i].gameObject;
			ob.gameObject.layer = numMyLayer_v[i];
		}
		tag = myTagAtivo_v;
		// The 0.2 s delay is below the 0.21 s wait before Destroy(this), so it runs before this
		// component's coroutines end with it.
		StartCoroutine(destroyGravit_RG_f());

		activeCollidersApear_f(true);
		activeObjApear_f(true);

		if(GetComponent<levaHit>()){
			GetComponent<levaHit>().enabled = true;
		}

		if(centerPoint_v && destroyCenter_v){
			Destroy(centerPoint_v);
		}

		if(enableScrOnApear_v){
			enableScrOnApear_v.enabled = true;
		}

		if(enableCompoonentOnApear_v){
			enableCompoonentOnApear_v.enabled = true;
		}

		if(gravidade_s){
			gravidade_s.velGAir = gravityAirApear_v;
			gravidade_s.velGAirR = gravityAirRApear_v;
			gravidade_s.velGGrounded = gravityGroundedApear_v;
		}
		yield return new WaitForSeconds(0.21f);
		Destroy(this );
	}

	IEnumerator destroyGravit_RG_f(){
		yield return new WaitForSeconds(0.2f);
		if(destroyRG_v){
			Destroy(GetComponent<Rigidbody>());}
		if(destroyGravity_v){
			Destroy(gravidade_s);}
	}

	/// <summary>
	/// Null entries are skipped.
	/// </summary>
	private void activeCollidersApear_f(bool active_a){
		for(int i = 0 ; i < enableCollidersOnApear.Length ; i++){
			if(enableCollidersOnApear[i]){
				Collider box = enableCollidersOnApear[i];
				box.enabled = active_a;
			}
		}
	}

	private void activeObjApear_f(bool active_a){
		for(int i = 0 ; i < activeOnApear_v.Length ; i++){
			if(activeOnApear_v[i]){
				activeOnApear_v[i].gameObject.active = active_a;
			}
		}
	}
}
