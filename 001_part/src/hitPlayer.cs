/*
 * An enemy hitbox that sorts each touching collider into one of three cases: a player attack that
 * counters the enemy, a source of knockback, or a player or player attack that takes damage.
 * trigger_f resets finish and runs counter_f for names in colliderNameCounter_v. If no counter set
 * finish, it calls afasta_f and then the damage paths. Unless this collider is disabled, counter_f
 * forwards the hit to whichever of enemie_a_s, enemieAir_s and levaHitAir_s are linked, knocks the
 * enemy back and sets finish. playerLevaDano_f finds the hit player and calls levaDano_f with a
 * chosen direction.
 */
using UnityEngine;
using System.Collections;

public class hitPlayer : MonoBehaviour {
	public mainData mainData_s;
	public GameObject[] hitEffect_v;
	int hitNum;
	GameObject player_v;
	public bool plAtackLevaDano_v;
	bool existeSomHit;
	public string unicDirection_v;
	public bool hitEnter_v = true; 
	public bool hitStay_v = true;
	public bool quebraDefesaColliderCounter_v,drillQuebraDefesa_v,strongPlusQuebraDefesa_v;
	public bool blockHammer_v;
	public bool inativeThisIfSmashPluss_v,ignoreMissel_v;
	public constanteMove constanteMove_s;
	public constanteMove move_s;
	public enemie_a enemie_a_s;
	public enemie_a enemieB_s;
	public float secondsStopMoveOnHitPlayer_v;
	public enemieAir_b enemieAir_s;
	public levaHitAir levaHitAir_s;
	public GameObject audioHit_v;
	playerControll plc;
	GameObject targetHit_v;
	bool blockStay_v;
	bool blockCounterTemp_v;
	public bool finish = false;
	/// <summary>
	/// Names must match exactly. "gp_f2" and "ap_f2" are not in this default list, so the check for
	/// them in trigger_f matters only if the inspector adds them.
	/// </summary>
	public string[] colliderNameCounter_v = new string[]{"hamerA","hamerB","hamerC","hamerA_air","hamerB_air","hamerC_air","smashPluss","smashPlussDi","smashPlussEs","strongCharge"};
	public bool smashPlussCounter_v;
	public bool noHitPlayerIfDrill_v; 
	public string[] ignoreColidersNames_v;
	
	void Start () {
		if(audioHit_v){
			existeSomHit = true;
		}
		player_v = GameObject.FindWithTag("Player");
	}
	
	IEnumerator blockStay_f(){ 
		blockStay_v = true;
		yield return new WaitForSeconds(0.1f);
		blockStay_v = false;
	}
	
	IEnumerator stopMove_f(){
		move_s.enabled = false;
		yield return new WaitForSeconds(secondsStopMoveOnHitPlayer_v);
		move_s.enabled = true;
	}
	
	void OnTriggerEnter(Collider evt){
		if(!this.enabled){
			return;
		}
		if(!hitEnter_v){
			return;
		}
		trigger_f(evt,false);
	}
	
	void OnTriggerStay (Collider evt) {
		if(blockStay_v){
			return;
		}
		if(!this.enabled){
			return;
		}
		if(!hitStay_v){
			return;
		}
		trigger_f(evt,true);
	}
	
	void quebraDefesaEnemie_f(Collider evt){
		print ("quebraDefesa");
		addAudio.add_f(player_v.GetComponent<player>().getAudioHit_f(2), transform.position);
		addHitEffect_f(1,transform); 
		enemie_a_s.counterRestartIA3_f(evt);
		enemie_a_s.corre_v  = false;   
		enemie_a_s.parado_v = true;
		enemie_a_s.normalGravity_f();
	}
	
	void trigger_f(Collider evt, bool stay){
		finish = false;
		// This is stored for playerLevaDano_f, which uses its tag to find the player that was hit.
		targetHit_v = evt.collider.gameObject;
		// Nothing happens for the player's body while its controller is disabled, while it is
		// immune, or during a dive smash.
		if(evt.tag == "Player"){
			playerControll plc = player_v.GetComponent<playerControll>();
			if(!plc.enabled){
				return;
			}
			if(plc.immuneDano_v == true){
				return;
			}
			if(plc.getDiveSmashPluss_f() == true){
				return;
			}
		}
		for(int i = 0; i < colliderNameCounter_v.Length;i++){
			if(evt.collider.name == colliderNameCounter_v[i]){
				// These two names count as a counter only when the player's attack enable number
				// is 3.
				if(evt.collider.name == "gp_f2" || evt.collider.name == "ap_f2"){
					if(player_v.GetComponent<player>().mainData_s.getAttackEnableNum_f() == 3){
						counter_f(evt,stay);
					}
				}else{
					counter_f(evt,stay);
				}
			}
		}
		if(finish){
			return;
		}
		// Knockback runs here only when no counter ran, so missiles and hammers push the enemy even
		// when no counter happened.
		afasta_f(evt);
		// A perfect-hit tag counters even when its name is not in the list.
		if(evt.collider.tag == damageValue.getTagPerfectHit_f()){
			counter_f(evt,stay);
			return;
		}
		// Colliders of the player's own attacks hurt the player only when plAtackLevaDano_v is
		// set. With smashPlussCounter_v set, no damage is dealt while that player is diving.
		if(evt.collider.tag == "hit" && plAtackLevaDano_v == true){
			if(evt.gameObject.GetComponent<colliderAtackPlayer>()){
				plc = evt.gameObject.GetComponent<colliderAtackPlayer>().playerC_s;
			}
			if(smashPlussCounter_v && plc && !plc.getDiveSmashPluss_f()){
				playerLevaDanoCheckName_f(evt.collider.name);
			}
			if(!smashPlussCounter_v){
				playerLevaDanoCheckName_f(evt.collider.name);
			}
		}else if(evt.collider.tag == "Player"){
			playerLevaDano_f(evt.name);
		}
	}
	
	IEnumerator blockCounter_f(){
		blockCounterTemp_v = true;
		yield return new WaitForSeconds(0.1f);
		blockCounterTemp_v = false;
	}
	  
	void counter_f(Collider evt,bool stay){
		// While this hitbox's collider is disabled, a counter does nothing and does not set
		// finish.
		if(!this.collider.enabled){
			return;
		}
		// Defence-breaking runs only on first contact, never on stay.
		if(enemie_a_s && !stay){
			
			if(enemie_a_s.ia3_v){
				if(evt.collider.name == damageValue.getNameDashPunch_f() && drillQuebraDefesa_v){
					quebraDefesaEnemie_f(evt);
					finish = true;
				}
				if(evt.collider.name == damageValue.getNameTornado_f() && drillQuebraDefesa_v){
					quebraDefesaEnemie_f(evt);
					finish = true;
				}
				if(evt.collider.name == damageValue.getNameDrill_f() && drillQuebraDefesa_v){
					quebraDefesaEnemie_f(evt);
					finish = true;
				}
			}
			
			// A perfect hit with drillQuebraDefesa_v kills at once by setting life to 0, except
			// for enemies named Spazzy or Bruty.
			if(evt.collider.tag == damageValue.getTagPerfectHit_f() && drillQuebraDefesa_v && enemie_a_s && enemie_a_s.name != "Spazzy" && enemie_a_s.name != "Bruty"){
				enemie_a_s.life_v = 0;
				quebraDefesaEnemie_f(evt);
				enemie_a_s.levaDanoCounter_f(evt.gameObject,true);
				finish = true;
			}
			if(damageValue.compareNameList_f(evt.collider.name,damageValue.getNameAsteroids_f())){
				quebraDefesaEnemie_f(evt);
				finish = true;
				enemie_a_s.OnTriggerEnter(evt.collider);
				// Turning this component off makes every trigger handler return early, so the
				// asteroid hit is handled once.
				this.enabled = false;
				enemie_a_s.attacking_v = false;
				enemie_a_s.jumpIA2_v = false;
			}
			// A strong charge or a perfect hit leads to counterStrong_f when
			// strongPlusQuebraDefesa_v is set. Otherwise quebraDefesaColliderCounter_v gives the
			// plain counter damage.
			if((evt.collider.name == damageValue.getNameStrongCharge_f() || evt.tag == damageValue.getTagPerfectHit_f()) && strongPlusQuebraDefesa_v){
				addAudio.add_f(player_v.GetComponent<player>().getAudioHit_f(2), transform.position);
				addHitEffect_f(0,transform); 
				enemie_a_s.counterStrong_f(evt.collider);
				enemie_a_s.corre_v  = false;   
				enemie_a_s.parado_v = true;
				enemie_a_s.normalGravity_f();
				finish = true;
			}else if(quebraDefesaColliderCounter_v){
				enemie_a_s.levaDanoCounter_f(evt.gameObject,true);
				finish = true;
			}
		}
		
		// The air enemy and levaHitAir get the hit on stay contacts too.
		if(enemieAir_s){
			enemieAir_s.OnTriggerEnter(evt);
		}
		if(levaHitAir_s){
			levaHitAir_s.levaCounter_f(evt);
		}
		if(enemie_a_s){
			if(enemie_a_s.ia2_v){
				if(evt.collider.name == damageValue.getNameStrongCharge_f() || evt.tag == damageValue.getTagPerfectHit_f()){
					enemie_a_s.perdeLife_f(evt.name,evt.tag);
					enemie_a_s.lapadaStrongSemMorrerEvent_f();
				}
			}
			// ia7 enemies take damage only from gp_f2 or ap_f2, checked against this component's
			// own mainData_s and not the player's.
			if(enemie_a_s.ia7_v){
				if(evt.collider.name == "gp_f2" || evt.collider.name == "ap_f2"){
					if(mainData_s && mainData_s.getAttackEnableNum_f() == 3){
						
						enemie_a_s.perdeLife_f(evt.name,evt.tag);
						enemie_a_s.lapadaStrongSemMorrerEvent_f();
					}
				}
			}
		}
		if(blockHammer_v && !stay && evt.name != damageValue.getNameDrill_f()){
			addHitEffect_f(1,transform); 
			addAudio.add_f(player_v.GetComponent<player>().getAudioHit_f(3), transform.position);
		}
		// afasta_f runs here for a counter; trigger_f skips its own call once finish is set.
		afasta_f(evt);
		finish = true;
  }
	
	/// <summary>
	/// Missile colliders are recognised by the base name plus "Di" or "Es". Each destroys its
	/// target object and pushes a grounded enemy 20000 along or against this object's right.
	/// Hammers push the same way, with the side taken from the player's facing.
	/// </summary>
	void afasta_f(Collider evt){
		int forcaAfasta = 20000;
		if(ignoreMissel_v == false){
			if(evt.collider.name == damageValue.getNameMissel_f()+"Di"){
				evt.gameObject.GetComponent<apontGameObject>().target_v.GetComponent<destroy>().destroyObj();
				if(enemie_a_s && enemie_a_s.getGrounded_f()){
					enemie_a_s.addForceDead_f(transform.right,forcaAfasta);
					addHitEffect_f(1,transform);
				}
			}
			if(evt.collider.name == damageValue.getNameMissel_f()+"Es"){
				evt.gameObject.GetComponent<apontGameObject>().target_v.GetComponent<destroy>().destroyObj();
				if(enemie_a_s && enemie_a_s.getGrounded_f()){
					enemie_a_s.addForceDead_f(-transform.right,forcaAfasta);
					addHitEffect_f(1,transform);
				}
			}
		}
		if(damageValue.compareHamerDamage_f(evt.collider.name)){
			if(enemie_a_s){
				if(player_v.GetComponent<playerControll>().getDirection_f() == "di"){
					enemie_a_s.addForceDead_f(transform.right,forcaAfasta);
				}else{
					enemie_a_s.addForceDead_f(-transform.right,forcaAfasta);
				}
				addHitEffect_f(1,transform);
			}
		}
	}
	
	/// <summary>
	/// Names in ignoreColidersNames_v never damage the player. A null array ignores none.
	/// </summary>
	void playerLevaDanoCheckName_f(string nome){
		print (nome);
		if(ignoreColidersNames_v != null){
			for(int i = 0; i < ignoreColidersNames_v.Length; i++){ 
				if(nome == ignoreColidersNames_v[i]){
					return;
				}
			}
		}
		playerLevaDano_f(nome);
	}
	
	void playerLevaDano_f(string nome){
		if(targetHit_v.tag != "Player" && targetHit_v.tag != "hit" ){
			return;
		}
		// For an attack collider the player comes from its colliderAtackPlayer. player_v is
		// reassigned, and later calls in this script use the new value.
		if(targetHit_v.tag == "hit"){
			player_v = targetHit_v.GetComponent<colliderAtackPlayer>().playerC_s.gameObject;
		}else{
			player_v = targetHit_v;
		}
		if(audioHit_v){
			Instantiate(audioHit_v, transform.position, Quaternion.identity);
		}
		// A parent air enemy that is dying deals no damage.
		if(transform.parent != null){
			if(transform.parent.GetComponent<enemieAir_b>()){
				enemieAir_b enemie_a_s = transform.parent.GetComponent<enemieAir_b>();
				if(enemie_a_s){
					if(enemie_a_s.getMorre_f()){
						return;
					};
				}
			}
		}
		// The player is not hit again while immune or while already taking damage.
		if(player_v.GetComponent<playerControll>().immuneDano_v == false && player_v.GetComponent<playerControll>().levaDano_v == false){
			if(player_v.GetComponent<playerControll>().getDrilling_f() && noHitPlayerIfDrill_v){
				return;
			}
			if(move_s){ 
				stopMoveNumerator(); 
			}
			int secondForce = 0;
			// These two hitboxes take their direction from enemieB_s and add a second force of
			// 30000. The direction stays in unicDirection_v afterwards.
			if(name == "attackEnemieB_di" || name == "attackEnemieB_es"){
				unicDirection_v = enemieB_s.getDirection_f();
				secondForce = 30000;
			}
				// With no fixed direction and no constanteMove_s, the player is knocked against
				// their facing: facing "di" sends them "es". With constanteMove_s, the knock
				// follows that mover's direction.
				if(unicDirection_v == string.Empty){
					if(!constanteMove_s){
						if(player_v.gameObject.GetComponent<playerControll>().direcao_v == "di"){
							player_v.gameObject.GetComponent<playerControll>().levaDano_f("es",secondForce,existeSomHit);
						}else{
							player_v.gameObject.GetComponent<playerControll>().levaDano_f("di",secondForce,existeSomHit);
						}
					}else{
						if(constanteMove_s.direcao_v == "di"){
							player_v.gameObject.GetComponent<playerControll>().levaDano_f("di",secondForce,existeSomHit);
						}else{
							player_v.gameObject.GetComponent<playerControll>().levaDano_f("es",secondForce,existeSomHit);
						}
					}
				}else{
					player_v.gameObject.GetComponent<playerControll>().levaDano_f(unicDirection_v,secondForce,existeSomHit);
				}
			addHitEffect_f(0,player_v.gameObject.gameObject.transform);
		}
	}
	
	/// <summary>
	/// The running freeze is stopped first, so a new hit restarts the full wait instead of ending
	/// early. The method returns at once on an inactive object, since a coroutine cannot start
	/// there.
	/// </summary>
	public void stopMoveNumerator(){
		if(!this.gameObject.active){
			return;
		}
		StopCoroutine("stopMove_f");
		StartCoroutine("stopMove_f");
	}
	
	public void addHitEffect_f(int  hitNum, Transform targetHit){
		GameObject hitTemp = Instantiate(hitEffect_v[hitNum], transform.position,hitEffect_v[hitNum].transform.rotation) as GameObject;
		// The effect is parented briefly to place it at a random offset relative to the target (x
		// ±0.2, y 0.4–0.6, z -3). It is then unparented and given the prefab's scale, so it
		// neither follows nor takes on the target's scale.
		hitTemp.transform.parent = targetHit;
		Vector3 pos = new Vector3(0, 0, -3);
		pos.x = Random.Range(-0.2f,0.2f);
		pos.y = Random.Range(0.4f,0.6f);
		hitTemp.transform.localPosition = pos;
		hitTemp.transform.parent = null;
		hitTemp.transform.localScale = hitEffect_v[hitNum].transform.localScale;
	}
}
