/*
 * Handles an enemy taking hits, reacting to them and dying. trigger_f reads the name or tag of
 * each attack collider that enters. From that it picks a damage animation, a hit effect, a
 * knockback range and a push, then perdeLife_f applies the damage. When life reaches 1 or less,
 * perdeLife_f calls morre_f and launches the body. Update watches the gravidade grounded flag each
 * frame, stops knockback once the enemy is beyond maxDistance_v from the player, and runs the
 * air-hold in atacadoNoAr_f. Death ends in inativo_f, which removes the Rigidbody and gravidade
 * and then calls explodeEvent_f to spawn effects, count the kill once and destroy targetThis_v.
 */
using UnityEngine;
using System.Collections;

public class levaHit2 : MonoBehaviour {

	/// <summary>
	/// Scales maxDistance_v in both the Update velocity stop and the distance bands of addForce_f.
	/// </summary>
	public float disPluss_v = 1;

	public string anNameGroundedFall_v = "groundedDead_a";
	public string anNameGroundedFallMorto_v = "groundedDead_a";
	public string anNameGetUpFall_v = "getUp";
	/// <summary>
	/// perdeLife_f sets this to -1 when the player's direcao_v is not "di", otherwise 1, and it
	/// flips the sign of the sideways knockback vectors.
	/// </summary>
	private int inverte = 1;

	/// <summary>
	/// Base knockback for addForce_f. That method uses all of it, a sensReduzForce share, or none,
	/// depending on distance from the player.
	/// </summary>
	public float foceDanoR = 4000;
	/// <summary>
	/// maxDistance_v is built from this value. Example: distanceC1_f(2) gives 1.05 * 0.769 * 2 ≈
	/// 1.615.
	/// </summary>
	float maxDis = 1.05f;
	/// <summary>
	/// Share of foceDanoR used when the enemy is between 92% and 100% of maxDistance_v. Every
	/// distanceC*_f method resets it to 0.6.
	/// </summary>
	float sensReduzForce = 0.5f;
	public float distanceMultC1_v = 0.769f;

    public collidersEnemies colliderEnemies_s;
	achievments achievments_s;

    int myNum_v;
    
	public int maxLife_v;
	public int life_v;

	public float secondTimeFall_v;

	public bool eventualDecrement_v;
	public bool levaDano_v;
	public bool morre_v;
	public bool levaDanoStrong_v;
	public bool atacadoNoAr_v;
	public bool caiNoAr_v;
	public bool checkGrounded_v;
	public bool pesado_v;
	public bool immuneSmash_v;
	public bool immuneStrong_v;
	public bool effectDeadPositionCenter_v;

	public GameObject gr_v;
	public GameObject[] hitEffect_v;
	public GameObject hitEffectStrong_v;
	public GameObject hitEffectExclusiveDrill_v;
	public GameObject effectDeath_v;
	public GameObject effectDeath2_v;
	public GameObject centerP_v;
	public GameObject centerP2_v;
	public GameObject targetThis_v;

	public Animator an_v;
	public string anDano_v;
	public string anNameMorreGps_v;

	public string hitAirName_v;
	public string[] hitAnName_v;
	public string hitAnNameStrong_v;
	public string hitAnNameSmash_v;

	public pushOnCollider noPush_s;
	public hitPlayer[] colliderAttack_v;
	public gravidade gravidade_s;

	public float distanceC1_v;
	public float distanceC3_v;
	public GameObject pointHead_v;

	public MonoBehaviour[] destroyThisOnDead_v;

	public comumIA comumIA_s;

	float distanciaColliderHit_v;
	int attackProbability_v; 
	int maxCountAtacadoNoAr_v;
	int countAtacadoNoAr_v;
	bool parado_v;
	bool correndo_v;
	bool counted_v;
	bool caidoMorto_v;
	bool inativado_v;
	bool deadUp_v;

	GameObject player_v;
	GameObject cameraSmash_v;
	Quaternion rotationDeath_v;
	Vector3 defaultGrScale_v;

	playerControll PC_s;
	mainGamePlay main_s;
	public dropItem dropItem_s;

	float heightCollider_v;
	Vector3 centerCollider_v;

	float heightDownCollider_v;
	Vector3 centerDownCollider_v;

	GameObject startAttackPoint_v;

    
	/// <summary>
	/// Caches the player, its playerControll and the mainGamePlay/achievments components found by
	/// tag, so these tagged objects must exist before this enemy awakes.
	/// </summary>
	void Awake () {
		an_v.Play ("stand");
		attackProbability_v = 2;

		int direcao = Random.Range (0, 2);

		maxCountAtacadoNoAr_v = 30;

		player_v = GameObject.FindWithTag ("Player").gameObject;
		PC_s = player_v.GetComponent<playerControll>();
		defaultGrScale_v = gr_v.transform.localScale;

		main_s = GameObject.FindWithTag ("mainGamePlay").GetComponent<mainGamePlay> ();


		achievments_s =	 main_s.GetComponent<achievments> ();

	}

	public void setCorrendo_f(bool evt){
		correndo_v = evt;
	}


	// Use this for initialization
	void Start () {
		// Life starts full here, not in Awake, so a maxLife_v set on the instance before Start is
		// used.
		life_v = maxLife_v;
		cameraSmash_v = GameObject.FindWithTag ("smashCamera").gameObject;

		// smashKick_f moves the player onto this head point. OnCollisionStay only reaches
		// smashKick_f when immuneSmash_v is false, which is exactly when the point is created.
		if(!immuneSmash_v){
			pointHead_v = new GameObject("pointHead");
			pointHead_v.transform.parent = transform;
			Vector3 tp = new Vector3(0, 2.01f ,0);
			pointHead_v.transform.localPosition = tp;
		}

		PC_s = GameObject.FindWithTag ("Player").GetComponent<playerControll>();
		myNum_v = targetThis_v.GetComponent<myNum> ().getMyNum_f ();
	}

	/// <summary>
	/// Lowers the ground collider object to local y -0.1 for the lying pose.
	/// defaultPosicaoCollider_f puts it back at y 0.
	/// </summary>
	void caidoPosicaoCollider_f(){
		gr_v.transform.localPosition = new Vector3(gr_v.transform.localPosition.x,-0.1f, targetThis_v.transform.localPosition.z);
	}

	void defaultPosicaoCollider_f(){
		gr_v.transform.localPosition = new Vector3(gr_v.transform.localPosition.x,0, transform.localPosition.z);
	}

	/// <summary>
	/// A smash contact with the player, while this enemy is grounded and not smash-immune, triggers
	/// the smash kick every physics step the contact lasts.
	/// </summary>
	void OnCollisionStay(Collision evt){

		// inativo_f destroys the Rigidbody near death, and from then on contacts are ignored.
		if(targetThis_v.GetComponent<Rigidbody>()==false){
			return;
		}

		if(evt.collider.tag == "Player"){
            if(player_v.GetComponent<playerControll>().smash_v && an_v.gameObject.active && gravidade_s.grounded_v && !immuneSmash_v){
				smashKick_f();
			}
		}
	}


	bool ignoreCollision_v;


	bool blockLevaDano_v;
	/// <summary>
	/// A 0.4 s window restarted by every perdeLife_f call. While it is open, trigger_f drops repeat
	/// contacts from the smash-plus variants and the strong charge.
	/// </summary>
	IEnumerator blockLevaDano_f(){
		blockLevaDano_v = true;
		yield return new WaitForSeconds (0.4f);
		blockLevaDano_v = false;
	}

	public void setIgnoreCollision_f(bool evt){
		ignoreCollision_v = evt;
	}

	bool blockTrigger_v;
	bool afastaMorre_v;
	/// <summary>
	/// Central hit handler. The guards run first, then the missile case, which still works on a
	/// dead enemy. After the morre_v check, only live enemies go through the per-attack branches,
	/// which are matched by collider name.
	/// </summary>
	void trigger_f(Collider evt){



		if(ignoreCollision_v){
			return;
		}

		if(blockTrigger_v){
			return;
		}

		if(an_v.gameObject.active==false){
			return;
		}

		if(targetThis_v.GetComponent<Rigidbody>()==false){
			return;
		}

		if(evt.collider.name == damageValue.getNameSmash_f() && immuneSmash_v){
			return;
		}

		if(blockLevaDano_v){
			
			// Smash-plus is matched with and without the "Di"/"Es" suffixes, the same three names
			// handled further down.
			if(evt.name == damageValue.getNameSmashPluss_f()  ||
			   evt.name == damageValue.getNameSmashPluss_f()+"Di"  ||
			   evt.name == damageValue.getNameSmashPluss_f()+"Es" ||
			   evt.name == damageValue.getNameStrongCharge_f()){
                return;
            }

        }       
            
		//missile
		if(evt.tag == damageValue.getNameMissel_f()){

			if(anDano_v == hitAnName_v[0]){
				anDano_v = hitAnName_v[0]+" 0";
			}else{
				anDano_v = hitAnName_v[0];
			}


			addHitEffect_f(0);

			distanceC1_f(1);
			anDano_f();


            
            // The missile's apontGameObject target is destroyed through its destroy component
            // before damage is applied.
            evt.gameObject.GetComponent<apontGameObject>().target_v.gameObject.GetComponent<destroy>().destroyObj();
			perdeLife_f(evt.gameObject.name, evt.tag);
			if(comumIA_s){
				comumIA_s.resetIA_f();
			}

			cameraSmash_v.animation.Play();
		}


		// An enemy that already carries the enemieDead tag explodes when a live enemy's collider
		// enters it.
		if(evt.collider.tag == "enemie" && gameObject.tag == "enemieDead"){
			explodeEvent_f();
		}

		if(morre_v){
			return;
		}

		// && binds tighter than ||, so a perfect-hit tag passes whatever this object's tag is,
		// while a plain "hit" needs this object still tagged "enemie".
		if(evt.collider.tag == damageValue.getTagPerfectHit_f() || evt.collider.tag == "hit" && gameObject.tag == "enemie"){

			// Stored for addForce_f, which decides the push from this distance. Update overwrites
			// it each frame with the distance to the player.
			distanciaColliderHit_v = Vector3.Distance(targetThis_v.transform.position, evt.transform.position);

            if (evt.tag == damageValue.getTagPerfectHit_f()){
				perdeLife_f(evt.name, evt.tag);
            }

			// Smash-named colliders deal no damage here. Their damage comes from smashKick_f or
			// levaSmashEvent_f.
			if(evt.name != damageValue.getNameSmash_f()){
				perdeLife_f(evt.name, evt.tag);
			}


			
			if(comumIA_s){
				comumIA_s.resetIA_f();
			}

			//drill
			if(evt.name == damageValue.getNameDrill_f() || evt.name == damageValue.getNameDashPunch_f()){

				float val = 1;
				if(evt.name == damageValue.getNameDashPunch_f()){
					val = 4;
				}


				if(anDano_v == hitAnNameSmash_v){
					anDano_v = hitAnNameSmash_v+" 0";
				}else{
					anDano_v = hitAnNameSmash_v;
				}


				addHitEffect_f(0);


				distanceC1_f(2);
				addForce_f(targetThis_v.transform.right*val*inverte);


				anDano_f();
			}


			//tornado
			if(evt.name == damageValue.getNameTornado_f()){

				if(anDano_v == hitAnName_v[0]){
					anDano_v = hitAnName_v[0]+" 0";
				}else{
					anDano_v = hitAnName_v[0];
				}


				
				addHitEffect_f(0);
				

				distanceC1_f(0.7f);
				// The tornado gets no addForce_f here. Instead, this enemy and gravidade_s.dis are
				// handed to the tornado collider's own trigger_f.
				evt.GetComponent<activeColliderTornado>().trigger_f(gameObject, gravidade_s.dis);
				anDano_f();
			}


			if(damageValue.compareNameList_f(evt.name, damageValue.getNameAsteroids_f())){

				if(anDano_v == hitAnName_v[0]){
					anDano_v = hitAnName_v[0]+" 0";
				}else{
					anDano_v = hitAnName_v[0];
				}


				
				addHitEffect_f(0);

				distanceC1_f(1);
				addForce_f(targetThis_v.transform.right*inverte);

				anDano_f();
			}

			// Each ground attack GP(i) below uses hitAnName_v[i], so that array needs at least
			// seven entries. The hit effect index differs per branch.
			if(evt.name == damageValue.getNameGP_f(0)){

				if(anDano_v == hitAnName_v[0]){
					anDano_v = hitAnName_v[0]+" 0";
				}else{
					anDano_v = hitAnName_v[0];
				}


				
				addHitEffect_f(0);

				distanceC1_f(1);
				addForce_f(targetThis_v.transform.right*inverte);

				anDano_f();
			}

			if(evt.name == damageValue.getNameGP_f(1)){

				if(anDano_v == hitAnName_v[1]){
					anDano_v = hitAnName_v[1]+" 0";
				}else{
					anDano_v = hitAnName_v[1];
				}

				
				addHitEffect_f(1);

				distanceC1_f(1);
				addForce_f(targetThis_v.transform.right*inverte);

				anDano_f();
			}

			if(evt.name == damageValue.getNameGP_f(2)){

				if(anDano_v == hitAnName_v[2]){
					anDano_v = hitAnName_v[2]+" 0";
				}else{
					anDano_v = hitAnName_v[2];
				}


				
				addHitEffect_f(0);

				distanceC1_f(1);
				addForce_f(targetThis_v.transform.right*inverte);

				anDano_f();
			}

			if(evt.name == damageValue.getNameGP_f(3)){

				if(anDano_v == hitAnName_v[3]){
					anDano_v = hitAnName_v[3]+" 0";
				}else{
					anDano_v = hitAnName_v[3];
				}

				addHitEffect_f(2);

				distanceC1_f(1);
				addForce_f(targetThis_v.transform.right*inverte);

				anDano_f();

				cameraSmash_v.animation.Play();
			}

			if(evt.name == damageValue.getNameGP_f(4)){

				distanceC1_f(1);




				if(anDano_v == hitAnName_v[4]){
					anDano_v = hitAnName_v[4]+" 0";
				}else{
					anDano_v = hitAnName_v[4];
				}


				
				addHitEffect_f(0);

				addForce_f(targetThis_v.transform.right*1.3f*inverte);

				anDano_f();
			}

			if(evt.name == damageValue.getNameGP_f(5)){

				// distanceC3_f uses distanceC3_v directly instead of a multiplier on an argument.
				distanceC3_f();

				if(anDano_v == hitAnName_v[5]){
					anDano_v = hitAnName_v[5]+" 0";
				}else{
					anDano_v = hitAnName_v[5];
				}


				
				addHitEffect_f(3);
				cameraSmash_v.animation.Play();
				addForce_f(targetThis_v.transform.right*inverte);
				anDano_f();
			}

			if(evt.name == damageValue.getNameGP_f(6)){

				distanceC3_f();

				if(anDano_v == hitAnName_v[6]){
					anDano_v = hitAnName_v[6]+" 0";
				}else{
					anDano_v = hitAnName_v[6];
				}

				
				// Integer Random.Range excludes its upper bound, so this picks effect 0 or 1.
				addHitEffect_f(Random.Range(0,2));
				addForce_f(targetThis_v.transform.right*0.6f*inverte);
				anDano_f();
			}

			// lapadaStrongSemMorrer_f toggles anDano_v again, so the name finally played is the
			// opposite of the one chosen here. Example: from hit_a, this sets the strong name and
			// the method then plays it with " 0". The return skips the air handling and the
			// counter reset below.
			if(evt.name == damageValue.getNameGP_f(7)){

				if(anDano_v == hitAnNameStrong_v){
					anDano_v = hitAnNameStrong_v+" 0";
				}else{
					anDano_v = hitAnNameStrong_v;
				}


				levaDano_v = false;
				lapadaStrongSemMorrer_f();
				return;
			}





			//air
			if(evt.name == damageValue.getNameAP_f(0)){

				if(anDano_v == hitAnName_v[0]){
					anDano_v = hitAnName_v[0]+" 0";
				}else{
					anDano_v = hitAnName_v[0];
				}


				
				addHitEffect_f(0);

				distanceC1_f(0.7f);
				addForce_f(targetThis_v.transform.right*inverte);

				anDano_f();
			}

			if(evt.name == damageValue.getNameAP_f(1)){

				addHitEffect_f(1);

				if(anDano_v == hitAnName_v[1]){
					anDano_v = hitAnName_v[1]+" 0";
				}else{
					anDano_v = hitAnName_v[1];
				}
				anDano_f();

				distanceC1_f(0.7f);
				addForce_f(targetThis_v.transform.right*inverte);
			}

			if(evt.name == damageValue.getNameAP_f(2)){

				addHitEffect_f(0);

				if(anDano_v == hitAnName_v[2]){
					anDano_v = hitAnName_v[2]+" 0";
				}else{
					anDano_v = hitAnName_v[2];
				}
				anDano_f();

				distanceC1_f(2);
				addForce_f(targetThis_v.transform.right*inverte);
			}

			if(evt.name == damageValue.getNameAP_f(3)){
			
				addHitEffect_f(2);

				if(anDano_v == hitAnName_v[3]){
					anDano_v = hitAnName_v[3]+" 0";
				}else{
					anDano_v = hitAnName_v[3];
				}
				anDano_f();

				distanceC1_f(0.7f);
				addForce_f(targetThis_v.transform.right*inverte);
				cameraSmash_v.animation.Play();

			}

			if(evt.name == damageValue.getNameAP_f(4)){
			
				addHitEffect_f(3);
				distanceC1_f(0.7f);

				if(anDano_v == hitAnName_v[4]){
					anDano_v = hitAnName_v[4]+" 0";
				}else{
					anDano_v = hitAnName_v[4];
				}

				addForce_f(targetThis_v.transform.right*inverte);
				anDano_f();
			}

			if(evt.name == damageValue.getNameAP_f(5)){

				if(anDano_v == hitAnName_v[5]){
					anDano_v = hitAnName_v[5]+" 0";
				}else{
					anDano_v = hitAnName_v[5];
				}
				addHitEffect_f(Random.Range(0,2));
				distanceC2_f();
				addForce_f(targetThis_v.transform.right*inverte);
				anDano_f();
			}

			if(evt.name == damageValue.getNameAP_f(6)){

				addHitEffect_f(0);

				if(anDano_v == hitAnName_v[6]){
					anDano_v = hitAnName_v[6]+" 0";
				}else{
					anDano_v = hitAnName_v[6];
				}

				distanceC1_f(1);
				addForce_f(targetThis_v.transform.right*inverte);
				cameraSmash_v.animation.Play();
				anDano_f();
			}
			

			
				

			if(evt.name == damageValue.getNameStrong_f()){
				
				lapadaStrongSemMorrer_f();
			}

			//smash
			if(evt.name == damageValue.getNameSmash_f()){
				anDano_v = hitAnNameSmash_v;
				anDano_f();
			}

			// Heavy enemies take any smash-plus variant as a strong hit. Light ones get
			// hitAnName_v[2], and the suffixed variants also get hitSmashPluss_f's distance-based
			// push.
			if(evt.name == damageValue.getNameSmashPluss_f()){
				if(pesado_v){
					lapadaStrongSemMorrer_f();
				}else{
					anDano_v = hitAnName_v[2];
					anDano_f();
				}
			}

			if(evt.name == damageValue.getNameSmashPluss_f()+"Di"){
				if(pesado_v){
					lapadaStrongSemMorrer_f();
				}else{
					hitSmashPluss_f();
				}
			}

			if(evt.name == damageValue.getNameSmashPluss_f()+"Es"){
				if(pesado_v){
					lapadaStrongSemMorrer_f();
				}else{
					hitSmashPluss_f();
				}
			}

			if(evt.name == damageValue.getNameStrongCharge_f()){
				addHitEffect_f(0);
				lapadaStrongSemMorrer_f();
			}




			//hammer

			if(evt.name == damageValue.getNameHamerAir_f(0)){

				// Hammer hits use the fixed "hit_a" name and this object's own transform.right,
				// not targetThis_v's.
				if(anDano_v == "hit_a"){
					anDano_v = "hit_a"+" 0";
				}else{
					anDano_v = "hit_a";
				}


				addHitEffect_f(0);
				addHitEffectStrong_f(transform.position);
				distanceC1_f(2);
				addForce_f(transform.right*inverte);
				anDano_f();
			}

			if(evt.name == damageValue.getNameHamerAir_f(1)){

				if(anDano_v == "hit_a"){
					anDano_v = "hit_a"+" 0";
				}else{
					anDano_v = "hit_a";
				}

				addHitEffect_f(0);
				addHitEffectStrong_f(transform.position);
				distanceC1_f(2);
				addForce_f(transform.right*inverte);
				anDano_f();
			}

			if(evt.name == damageValue.getNameHamerAir_f(2)){

				addHitEffect_f(3);
				addHitEffectStrong_f(transform.position);
				distanceC1_f(2);


				if(anDano_v == "hit_a"){
					anDano_v = "hit_a"+" 0";
				}else{
					anDano_v = "hit_a";
				}


				addForce_f(transform.right*inverte);
				anDano_f();
				
			}

			if(evt.name == damageValue.getNameHamer_f(0)){

				if(anDano_v == "hit_a"){
					anDano_v = "hit_a"+" 0";
				}else{
					anDano_v = "hit_a";
				}


				addHitEffect_f(0);
				addHitEffectStrong_f(transform.position);
				distanceC1_f(2);
				addForce_f(transform.right*inverte);
				anDano_f();
			}

			if(evt.name == damageValue.getNameHamer_f(1)){

				if(anDano_v == "hit_a"){
					anDano_v = "hit_a"+" 0";
				}else{
					anDano_v = "hit_a";
				}

				addHitEffect_f(0);
				addHitEffectStrong_f(transform.position);
				distanceC1_f(2);
				addForce_f(transform.right*inverte);
				anDano_f();
			}

			if(evt.name == damageValue.getNameHamer_f(2)){
				
				addHitEffect_f(3);
				addHitEffectStrong_f(transform.position);
				distanceC1_f(2);


				if(anDano_v == "hit_a"){
					anDano_v = "hit_a"+" 0";
				}else{
					anDano_v = "hit_a";
				}


				addForce_f(transform.right*inverte);
				anDano_f();
				
			}




			//in the air
			if(gravidade_s.grounded_v == false){
				levaDanoStrong_v = false;
				atacadoNoAr_v = true;
				caiNoAr_v = true;
				if(an_v.GetCurrentAnimatorStateInfo(0).IsName("hitAir")){
					anDano_v = hitAirName_v+" 0";
				}else{
					anDano_v = hitAirName_v;
				}
				anDano_f();
			}else{
				caiNoAr_v = false;
			}

			// A regular hit on a grounded enemy that is still flagged from a strong hit clears
			// levaDanoStrong_v and sets atacadoNoAr_v.
			if(evt.name != damageValue.getNameStrong_f() && 
				evt.name != damageValue.getNameSmashPluss_f() && 
				evt.name != damageValue.getNameSmashPluss_f()+"Es" && 
				evt.name != damageValue.getNameSmashPluss_f()+"Di" && 
				evt.name != damageValue.getNameStrongCharge_f() &&
              gravidade_s.grounded_v && !morre_v && levaDanoStrong_v){
				atacadoNoAr_v = true;
				levaDanoStrong_v = false;
			}

			// Each hit restarts the air-hold count, so a juggle in progress lasts longer.
			countAtacadoNoAr_v = 0;

            PC_s.playerAcertaHit_f(evt.name);
			

		}


	}

	void OnTriggerEnter(Collider evt){
		trigger_f(evt);
	}



	/// <summary>
	/// Smash damage with tag "none", so the perfect-hit path in perdeLife_f is never taken.
	/// </summary>
	public void levaSmashEvent_f(){
		perdeLife_f(damageValue.getNameSmash_f(), "none");
		addHitEffect_f(0);
	}


	/// <summary>
	/// The sideways push is 3 minus the distance to the player. Example: at 1.2 units the factor is
	/// 1.8 before addForce_f scales it; beyond 3 units the sign reverses. All triggers are then
	/// blocked for 0.5 s.
	/// </summary>
	void hitSmashPluss_f(){

		if(anDano_v == hitAnName_v[2]){
			anDano_v = hitAnName_v[2]+" 0";
		}else{
			anDano_v = hitAnName_v[2];
		}

		distanceC1_f(3);
		addHitEffect_f(3);
		addForce_f(transform.right*(3-Vector3.Distance(transform.position, player_v.transform.position)));
		anDano_f();

		StopCoroutine("blockTrigger_f");
		// Started by name so the StopCoroutine just before can cancel an earlier block and restart
		// the timer.
		StartCoroutine("blockTrigger_f", 0.5f);
		
	}

	IEnumerator blockTrigger_f(float evt){
		blockTrigger_v = true;
		yield return new WaitForSeconds (evt);
		blockTrigger_v = false;
	}

	/// <summary>
	/// Plays the strong reaction and spawns the strong effect at the player's bracoSoco_v arm. For
	/// non-heavy enemies it also starts checkGroundedPosDead_f, which marks the enemy dead after
	/// 0.2 s and leads through inativo_f to explodeEvent_f, whatever life_v is.
	/// </summary>
	void lapadaStrongSemMorrer_f(){

		if(anDano_v == hitAnNameStrong_v){
			anDano_v = hitAnNameStrong_v+" 0";
		}else{
			anDano_v = hitAnNameStrong_v;
		}

		anDano_f();


		addHitEffectStrong_f(player_v.GetComponent<player>().bracoSoco_v.transform.position);
		
		levaDanoStrong_v = true;
		distanceC1_f(1);

		if(!pesado_v){
			StartCoroutine("checkGroundedPosDead_f");
		}

		// The launch and collider reset only run while life remains. A killing blow is launched by
		// perdeLife_f instead.
		if(life_v > 0){
			strongForce();
			defaultPosicaoCollider_f();
		}


		cameraSmash_v.animation.Play();
	}

	/// <summary>
	/// levaDano_v stays set until endDanoEvent_f, levanta_f or a strong hit clears it.
	/// </summary>
	void anDano_f(){
		if(morre_v){
			return;
		}
		an_v.Play (anDano_v);
		levaDano_v = true;
	}

	/// <summary>
	/// Runs every Update frame. While atacadoNoAr_v is set, velocity and air gravity are zeroed;
	/// the counter goes from 0 to 30 and resets on the 31st frame, which ends the hold. Outside the
	/// hold, light enemies not launched by a strong hit gain 100 * 0.2 = 20 on velGAir each frame.
	/// </summary>
	void atacadoNoAr_f(){
		if(morre_v){
			return;
		}
		if(gravidade_s && gravidade_s.grounded_v){
			return;
		}

		if(atacadoNoAr_v){
			
			targetThis_v.rigidbody.velocity = Vector3.zero;
			gravidade_s.velGAir = 0;

			if(countAtacadoNoAr_v < maxCountAtacadoNoAr_v){
				countAtacadoNoAr_v ++;
			}else{
				countAtacadoNoAr_v = 0;
				atacadoNoAr_v = false;
			};

		}else{
			if(!levaDanoStrong_v){
				if(!pesado_v){
					if(gravidade_s){
						gravidade_s.velGAir = gravidade_s.velGAir+(100*0.2f);
					}
				}
			}
		}
	}

	/// <summary>
	/// The player is placed on pointHead_v before damage is applied. The animation only plays if
	/// perdeLife_f did not kill the enemy.
	/// </summary>
	void smashKick_f(){

		player player_s = player_v.GetComponent<player> ();
		player_s.addHitEffectSmash_f(new Vector2(0,0.4f), transform, 1.3f, 0, player_s.hitEffectSmash_v);

		player_v.transform.position = pointHead_v.transform.position;
		perdeLife_f(damageValue.getNameSmash_f(), "none");
		addHitEffect_f(0);

		if(anDano_v == "hit_c"){
			anDano_v = "hit_c"+" 0";
		}else{
			anDano_v = "hit_c";
		}

		distanceC1_f(1);
		cameraSmash_v.animation.Play();

		player_v.GetComponent<playerControll>().smashKick_f(0);
		player_v.GetComponent<playerControll>().playerAcertaHit_f(damageValue.getNameSmash_f());

		if(morre_v){
			return;
		}
		an_v.Play (anDano_v);
	}

	/// <summary>
	/// Light enemies have any pending get-up cancelled, are launched up by 100000 and sideways by
	/// 60000 * inverte, and their collider briefly becomes a trigger. Heavy enemies only slide
	/// 40000 against the comumIA direction, and not at all when comumIA_s is missing.
	/// </summary>
	void strongForce(){
		if(!pesado_v){
			StopCoroutine("levanta_f");
			caidoMorto_v = false;
			gravidade_s.velGAir = 8;
			gravidade_s.velGGrounded = 8;
			addForceDead_f(transform.up, 100000);
			addForceDead_f(transform.right,60000*inverte);
			StopCoroutine("triggerStrongForce_f");
			StartCoroutine("triggerStrongForce_f");
            
            
		}else{			
			if(comumIA_s && comumIA_s.getDirecao_f() == true){
                addForceDead_f(-transform.right, 40000);
			}
			if(comumIA_s && comumIA_s.getDirecao_f() == false){
                addForceDead_f(transform.right, 40000);
			}
		}
	}



	/// <summary>
	/// For 0.5 s the collider is a trigger, so the launched body passes through solid colliders
	/// instead of being stopped by them.
	/// </summary>
	IEnumerator triggerStrongForce_f(){
		targetThis_v.collider.isTrigger = true;
		yield return new WaitForSeconds (0.5f);
		targetThis_v.collider.isTrigger = false;
	}


	/// <summary>
	/// The effect is parented to the target only to set its local offset (x ±0.2, y 0.4–0.6, z -3),
	/// then unparented so it stays where it spawned. hitNum must be a valid index, and the callers
	/// use 0 to 3.
	/// </summary>
	public void addHitEffect_f(int hitNum){
		GameObject hit = Instantiate(hitEffect_v[hitNum], transform.position, hitEffect_v[hitNum].transform.rotation) as GameObject;
		hit.transform.parent = targetThis_v.transform;

		Vector3 posR = new Vector3(0, 0, -3);
		posR.x = Random.Range(-0.2f, 0.2f);
		posR.y = Random.Range(0.4f, 0.6f);

		hit.transform.localPosition = posR; 
		hit.transform.parent = null;
	}

	/// <summary>
	/// Copies the player's rotation and mirrors the child "an" on x when the player's direcao_v is
	/// not "di".
	/// </summary>
	public void addHitEffectStrong_f(Vector3 position_v){
        GameObject hit = Instantiate(hitEffectStrong_v, position_v, player_v.transform.rotation) as GameObject;
		if(player_v.GetComponent<playerControll>().direcao_v != "di"){
            hit.transform.Find("an").transform.localScale = new Vector3(hit.transform.Find("an").transform.localScale.x *-1, hit.transform.Find("an").transform.localScale.y, 1);
		}
	}

	/// <summary>
	/// The order matters. The cannon child is removed and inverte is set first, then damage is
	/// applied only while life_v &gt; 1, so an enemy with 1 life skips damageValue and dies
	/// directly. Strong or smash hits do no damage to enemies immune to them, and a perfect-hit tag
	/// sets life to 0.
	/// </summary>
	public void perdeLife_f(string evt, string evtTag){

		if(targetThis_v.transform.Find ("canhao") && targetThis_v.transform.FindChild ("canhao/activeInTime")) {
			Destroy (targetThis_v.transform.FindChild ("canhao/activeInTime").gameObject);
		}


		if(player_v.GetComponent<playerControll>().direcao_v != "di"){
			inverte = -1;
		}else{
			inverte = 1;
		}



		if(life_v > 1){

			bool checkDamage = false;
			if(evt==damageValue.getNameStrong_f() && immuneStrong_v){
				checkDamage = true;
			}
			if(evt==damageValue.getNameSmash_f() && immuneSmash_v){
				checkDamage = true;
			}

			if(!checkDamage){
				if(evtTag == damageValue.getTagPerfectHit_f()){
					life_v = 0;
				}else{
					life_v = damageValue.damageValue_f(evt, evtTag, life_v, PC_s.getDiveSmashPluss_f(), targetThis_v.name, achievments_s);	
				}
			}

			PC_s.player_s.checkAudioHit_f(evt);


			if (evt == damageValue.getNameGP_f (7)) {
				player_v.GetComponent<player> ().addHitEffectUp_f ();
			}

			if (evt == damageValue.getNameStrong_f()) {
				player_v.GetComponent<player> ().addHitEffectUp_f ();
			}


		}

        // morre_f runs first, and its own morre_v check makes repeat calls harmless. Strong and
        // perfect hits also clear every pending reaction flag and stop any get-up.
        if (life_v <= 1){
			morre_f();

			if(evt == damageValue.getNameStrong_f() || evtTag == damageValue.getTagPerfectHit_f()){
				atacadoNoAr_v = false;
				levaDano_v = false;
				levaDanoStrong_v = false;
				caiNoAr_v = false;
				checkGrounded_v = false;

				targetThis_v.rigidbody.velocity = Vector3.zero;
				StopCoroutine("levanta_f");
			}

			//air
			if(gravidade_s.grounded_v == false){
				if(evt == damageValue.getNameAP_f(3)){
					player_v.GetComponent<playerControll>().cancelAp_f();
					atacadoNoAr_v = false;
					countAtacadoNoAr_v = 0;
					an_v.Play (anNameGroundedFall_v);
					gravidade_s.velGAir = 0;
					addForceDead_f(-targetThis_v.transform.up, 80000);
					addForceDead_f(targetThis_v.transform.right*inverte,40000);
				}else{
					player_v.GetComponent<playerControll>().hit_v = false;
					atacadoNoAr_v = false;
					countAtacadoNoAr_v = 0;
					an_v.Play(anNameMorreGps_v);

					gravidade_s.velGAir = 0;
					addForceDead_f(targetThis_v.transform.right*inverte,50000);
				}
				return;
			}else{

				// A grounded death from a "hit" collider other than "tornado" destroys the AI on
				// light enemies and launches them up. The strong charge doubles the sideways
				// factor. Heavy enemies are pushed sideways instead.
				if(evtTag == "hit" && evt != "tornado"){

					if(pesado_v == false){

						if(evt == damageValue.getNameStrongCharge_f()){
							Destroy(comumIA_s);
							morreLapadaUp_f(2, 1);
						}else{
							Destroy(comumIA_s);
							morreLapadaUp_f(1, 1);
						}

					}else{
						morreLapadaRigth_f(1);
					}

				}else{
					// afastaMorre_v allows one directional missile launch: "Di" throws along (1,1)
					// and "Es" along (-1,1).
					if(!afastaMorre_v){
						afastaMorre_v = true;
						//missile
						if(evt == damageValue.getNameMissel_f()+"Di"){
							morreLapadaRigthForceDirection_f(new Vector2(1,1));
							afastaMorre_v = true;
							return;
						}
						if(evt == damageValue.getNameMissel_f()+"Es"){
							morreLapadaRigthForceDirection_f(new Vector2(-1,1));
							afastaMorre_v = true;
							return;
						}
					}
					morreLapadaRigth_f(1);
				}
			}

		}

		// After a death, life_v is 0, so only surviving enemies get the 100000 missile push.
		if(life_v >= 1){
			//missile
			if(evt == damageValue.getNameMissel_f()+"Di"){
				addForceDead_f(transform.right, 100000);
			}
			if(evt == damageValue.getNameMissel_f()+"Es"){
				addForceDead_f(-transform.right, 100000);
			}
		}


		StopCoroutine("blockLevaDano_f");
		StartCoroutine("blockLevaDano_f");
	}

	/// <summary>
	/// Once afastaMorre_v is set, this method does nothing.
	/// </summary>
	public void morreLapadaRigth_f(int invert2_v){

		if(afastaMorre_v == false){

			an_v.Play (anNameGroundedFallMorto_v);
			gravidade_s.velGAir = 10;
			addForceDead_f(targetThis_v.transform.up, 1600);
			addForceDead_f(targetThis_v.transform.right*inverte*invert2_v,45000);
		}
	}

	/// <summary>
	/// force.x and force.y scale and sign the sideways and upward pushes directly, and inverte is
	/// not applied.
	/// </summary>
	public void morreLapadaRigthForceDirection_f(Vector2 force){

		an_v.Play (anNameGroundedFallMorto_v);
		gravidade_s.velGAir = 10;
		addForceDead_f(targetThis_v.transform.up*force.y, 1600);
		addForceDead_f(targetThis_v.transform.right*force.x,45000);
		
	}

	/// <summary>
	/// Non-lethal knockdown: fall animation, gravity 9, up 20000 and sideways 40000 * inverte.
	/// </summary>
	void lapadaRigth_f(){
		an_v.Play (anNameGroundedFall_v);
		gravidade_s.velGAir = 9;
		addForceDead_f(targetThis_v.transform.up, 20000);
		addForceDead_f(targetThis_v.transform.right*inverte,40000);
	}

	float addX_v, addY_v;
	/// <summary>
	/// The factors are kept in fields because the coroutine reads them after it yields. Example:
	/// (2, 1) gives an upward push of 110000 and a sideways push of 80000 * inverte.
	/// </summary>
	void morreLapadaUp_f(float addX, float addY){


		addX_v = addX;
		addY_v = addY;
		StartCoroutine(morreLapadaUpNumerator_f());

	}

	IEnumerator morreLapadaUpNumerator_f(){

		// A wait of 0.001 s always lasts at least one frame. deadUp_v then marks the upward death
		// launch, and the collider becomes a trigger.
		yield return new WaitForSeconds (0.001f);

		an_v.Play(anNameMorreGps_v);
		
		gravidade_s.velGAir = 30;
		addForceDead_f(targetThis_v.transform.up, 110000*addY_v);
		addForceDead_f(targetThis_v.transform.right*inverte, 40000*addX_v);
		deadUp_v = true;
		collider.isTrigger = true;
	}


	/// <summary>
	/// Inactive attack objects are switched on first so that both the component and its collider
	/// can then be enabled or disabled.
	/// </summary>
	void changeCollidersAtacksEnable_f(bool evt){
		for(int i=0;i<colliderAttack_v.Length;i++){

			if(colliderAttack_v[i]){
				if(colliderAttack_v[i].gameObject.active == false){
					colliderAttack_v[i].gameObject.active = true;
				}
				colliderAttack_v[i].enabled = evt;
				colliderAttack_v[i].collider.enabled = evt;
			}
		}
	}

	/// <summary>
	/// After time seconds, z is snapped to 0 and the enemy is pushed along transform.right by 80000
	/// without inverte. A frame later the ground collider is restored, and the get-up animation
	/// plays only if the enemy is still alive.
	/// </summary>
	IEnumerator levanta_f(float time){

		yield return new WaitForSeconds (time);

		transform.position = new Vector3(transform.position.x, transform.position.y, 0);
		caidoMorto_v = false;
		addForceDead_f(transform.right,80000);
		yield return new WaitForSeconds (0.001f);
		defaultPosicaoCollider_f();

		if(morre_v==false){
			an_v.Play(anNameGetUpFall_v);
		}

		levaDano_v = false;
	}

	/// <summary>
	/// Stops the AI, waits 0.2 s, then lays the enemy down as dead and stops its collisions with
	/// the player. checkGrounded_v makes Update return early from then on, and inativo_f later
	/// destroys the enemy.
	/// </summary>
	IEnumerator checkGroundedPosDead_f(){

		comumIA_s.stopIA_f();
		yield return new WaitForSeconds (0.2f);
		an_v.Play(anNameGroundedFallMorto_v);
		Physics.IgnoreCollision(collider, player_v.collider, true);
		caidoMorto_v = true;
		morre_v = true;
		StartCoroutine(inativo_f(0.6f, 0.1f));
		caidoPosicaoCollider_f();
		checkGrounded_v = true;
		
		if(colliderEnemies_s){
			Destroy(colliderEnemies_s);
		}

	}

	public void endDanoEvent_f(){
		levaDano_v = false;
	}

	/// <summary>
	/// Only the first call has any effect. countEnemie_f runs here and again in explodeEvent_f, and
	/// counted_v keeps the kill from being counted twice. The rotation saved here orients the death
	/// effects.
	/// </summary>
	public void morre_f(){
        if(morre_v){
			return;
		}


		collider.enabled = false;
		countEnemie_f();
		gameObject.tag = "enemieDead";
		for(int i=0;i<destroyThisOnDead_v.Length;i++){
			if(destroyThisOnDead_v[i]){
				Destroy(destroyThisOnDead_v[i]);
			}
		}
		collider.enabled = true;


		life_v = 0;
		morre_v = true;
		gameObject.tag = "enemieDead";

		StartCoroutine("checkGroundedPosDead_f");

		gravidade_s.velGGrounded = 2;
		gravidade_s.velGAir = 2;
		rotationDeath_v = targetThis_v.transform.rotation;
	}

	/// <summary>
	/// Once checkGrounded_v is set, none of the per-frame handling below runs.
	/// </summary>
	void Update(){

		if(checkGrounded_v){
			return;
		}

		// A global destroy-all flag explodes every living enemy on its next frame.
		if(mainData.getDestroyAllEnemies_f() && morre_v==false){
			morre_v = true;
			explodeEvent_f();
			return;
		}

		if(targetThis_v.GetComponent<Rigidbody>() == false){
			return;
		}

		distanciaColliderHit_v = Vector3.Distance(transform.position, player_v.transform.position);
		// Velocity in the enemy's local space, so y means its own up.
		Vector3 vel2_v = targetThis_v.transform.InverseTransformDirection(targetThis_v.rigidbody.velocity);



		if(correndo_v == false){

			//if not is ataque charge
			if(levaDanoStrong_v == false){
				// Ends knockback once the enemy is past the range set by the last distanceC*_f
				// call. Example: with range 0.807 and disPluss_v 1, velocity is zeroed at 0.9
				// units from the player.
				if(distanciaColliderHit_v >= maxDistance_v*disPluss_v && morre_v == false && targetThis_v.rigidbody.isKinematic == false){
					targetThis_v.rigidbody.velocity = new Vector3(0, 0, 0);
				}
			}
			//if is ataque charge
			else{
				// While launched by a strong hit, once it is falling (local y below -0.1) and
				// grounded, air gravity is reset to velGAirR.
				if(vel2_v.y<-0.1f && gravidade_s.grounded_v){
					gravidade_s.velGAir = gravidade_s.velGAirR;
					gravidade_s.velGGrounded = gravidade_s.velGGrounded;
				}
			}

		}


		if(gravidade_s){
			if(gravidade_s.grounded_v && morre_v && checkGrounded_v && deadUp_v == false && inativado_v == false && collider.enabled){
				an_v.Play (anNameGroundedFallMorto_v);
				Physics.IgnoreCollision(collider, player_v.collider, true);
				caidoMorto_v = true;
				morre_v = true;
				StartCoroutine(inativo_f(0.6f, 0.1f));
				caidoPosicaoCollider_f();
				return;
			}
		}
		if(gravidade_s){
			if(gravidade_s.grounded_v && morre_v == false && levaDanoStrong_v && checkGrounded_v && !pesado_v && collider.enabled){
				an_v.Play (anNameGroundedFall_v);
				morre_v = true;
				caidoMorto_v = true;
				levaDanoStrong_v = false;

				checkGrounded_v = false;

				if(anNameGetUpFall_v != string.Empty){
					StopCoroutine("levanta_f");
					StartCoroutine("levanta_f", secondTimeFall_v);
				}

				caidoPosicaoCollider_f();
			}
		}

		if(gravidade_s){
			if(gravidade_s.grounded_v && morre_v == false && caiNoAr_v && checkGrounded_v && collider.enabled){
				an_v.Play (anNameGroundedFall_v);

				caiNoAr_v = false;
				caidoMorto_v = true;
				levaDanoStrong_v = false;

				checkGrounded_v = false;
				

				StopCoroutine("levanta_f");
				StartCoroutine("levanta_f", secondTimeFall_v);

				caidoPosicaoCollider_f();
			}
		}

		// In the ordinary grounded, alive state, grounded gravity is set back to velGAirR.
		if(gravidade_s){
			if(gravidade_s.grounded_v && morre_v == false && levaDanoStrong_v == false && deadUp_v == false){
				gravidade_s.velGGrounded = gravidade_s.velGAirR;
			}
		}

		atacadoNoAr_f ();
	}

	/// <summary>
	/// Idle only when no damage, strong-hit, air-fall, death or grounded-check flag is set.
	/// </summary>
	void parado_f(){

		if(levaDano_v == false && levaDanoStrong_v == false && caiNoAr_v == false && morre_v == false && checkGrounded_v == false){
			parado_v = true;
		}else{
			parado_v = false;
		}
	}

	/// <summary>
	/// With (0.6, 0.1) the enemy explodes 0.7 s after the call. Removing the Rigidbody makes
	/// Update, trigger_f and OnCollisionStay return early from then on.
	/// </summary>
	IEnumerator inativo_f(float evt, float evt2){


		inativado_v = true;

		targetThis_v.rigidbody.velocity = Vector3.zero;
		yield return new WaitForSeconds (evt);
		
		Destroy(targetThis_v.GetComponent<Rigidbody>());
		Destroy(gravidade_s);
		
		collider.enabled = false;

		yield return new WaitForSeconds (evt2);

        centerP_v.transform.localPosition = new Vector3(0.86f, 0.19f, 0);
		explodeEvent_f();
	}

	float maxDistance_v;

	public float distanceMultC2_v;

	/// <summary>
	/// Must run before addForce_f and before Update's range check, since both use maxDistance_v.
	/// Example: evt 1 gives 1.05 * 0.769 ≈ 0.807.
	/// </summary>
	public void distanceC1_f(float evt){

		sensReduzForce = 0.6f;
		maxDistance_v = maxDis * distanceMultC1_v * evt;
	}

	public void distanceC2_f(){

		sensReduzForce = 0.6f;
		maxDistance_v = maxDis * distanceMultC2_v;
	}

	public void distanceC3_f(){

		sensReduzForce = 0.6f;
		maxDistance_v = maxDis * distanceC3_v;
	}

	/// <summary>
	/// Counts the kill once. An "Eventual" enemy also lowers the current wave's eventual count when
	/// eventualDecrement_v is set, and enemies not flagged fixApear are taken off the per-type
	/// count in mainGamePlay.
	/// </summary>
	void countEnemie_f(){

		if(counted_v){
			return;
		}

		if(targetThis_v.GetComponent<tags>().tags_v[0] == "Eventual" && eventualDecrement_v){
			main_s.waveC_s[mainData.getDifficulty_f()].decrementEventual_f();
		}

        if(targetThis_v.GetComponent<myNum>().getFixApear_f()==false){
            main_s.enemiesCount_v[myNum_v]--;
			main_s.addEnemie_f(myNum_v);
		}

		stats.saveEnemieDead_f(GetComponent<enemieRealName>().getName_f());
		counted_v = true;
	}
	
	/// <summary>
	/// The item drops and the kill is counted before targetThis_v is destroyed. The death sound is
	/// placed at the camera's z.
	/// </summary>
	public void explodeEvent_f(){


		if(dropItem_s){
			dropItem_s.drop_f();
		}


        Vector3 centerPos;
		if(effectDeadPositionCenter_v){
            centerPos = centerP_v.transform.position;
		}else{
			centerPos = targetThis_v.transform.position;
		}

		countEnemie_f();

		GameObject expl = Instantiate(effectDeath_v, centerPos, rotationDeath_v) as GameObject;

        if(centerP2_v){
			Instantiate(effectDeath2_v, centerP2_v.transform.position, rotationDeath_v);
		}
		Destroy(targetThis_v.gameObject);

		Vector3 pos = transform.position;
		pos.z = Camera.main.transform.position.z;
		addAudio.add_f(PC_s.player_s.getAudioEnemieDead_f(), pos);

	}

	
	/// <summary>
	/// Example: foceDanoR 4000, range 0.807, disPluss_v 1. At 0.9 units the force is 0; at 0.78
	/// units (above 0.92 * 0.807 ≈ 0.742) it is 4000 * 0.6 = 2400; at 0.5 units it is 4000. The
	/// push is scaled by Time.deltaTime.
	/// </summary>
	void addForce_f(Vector3 evt){

		if(morre_v){
			return;
		}

		float force = foceDanoR;

		force = foceDanoR;
		if(atacadoNoAr_v){
			force *= 0.5f;
		}

		if(distanciaColliderHit_v >= maxDistance_v*disPluss_v){
			force = 0;
		}else if(distanciaColliderHit_v > maxDistance_v*disPluss_v*0.92f){
			force = foceDanoR*sensReduzForce;
		}else{
			force = foceDanoR;
		}
		
		evt *= force;

		targetThis_v.rigidbody.AddForce(evt*Time.deltaTime);
	}

	/// <summary>
	/// Does nothing once inativo_f has destroyed the Rigidbody.
	/// </summary>
	public void addForceDead_f(Vector3 evt, float force){
		evt *= force;

		if(targetThis_v.rigidbody){
			targetThis_v.rigidbody.AddForce(evt*Time.deltaTime);
		}
	}

}
