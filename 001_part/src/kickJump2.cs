/*
 * An enemy-side trigger that reacts to player attack colliders tagged "hit" and to the player's
 * body tagged "Player". OnTriggerEnter and OnTriggerStay both funnel into trigger_f, gated by
 * enabled, by enter_v or stay_v, and by a timed lockout. A smash hit damages whichever enemy
 * scripts are assigned and bounces the player with forceSmash_v. Landing on the enemy from above
 * bounces the player with forceSaltar_v. After a "hit" collider or a kick jump, blockCollider_f
 * ignores further triggers for timeBlockCollider_v seconds, and OnEnable clears that lockout.
 */
using UnityEngine;
using System.Collections;

public class kickJump2 : MonoBehaviour {


	public bool noParent_v;
	public Transform segueNoParent_v;
	public float forceSaltar_v;
	public float forceSmash_v;
	public float difY_v;
	public float timeBlockCollider_v = 0.2f;
	public float H_multi_v = 1;

	public bool enter_v = true, 
				stay_v = true;

	public bool kickJump_v = true,
				levaSmash_v = true;


	public iaRoundy iaRoundy_s;
	public levaHit levaHit_s;
	public levaHit2 levaHit2_s;
	public levaHitAir levaHitAir_s;
	public enemie_a enemie_s;
	public enemieAir_b enemieAir_s;

	public Transform pointTransport_v;

	private GameObject cameraSmash_v;
	private bool blockCollider_v;
	// Use this for initialization
	void Start () {

		// The main camera must have a parent transform, or this line throws.
		cameraSmash_v = Camera.main.transform.parent.gameObject;

		// When detached, the added segueInstantaneo makes the object track segueNoParent_v's
		// position, since rotationCopy_v is set false.
		if(noParent_v){

			transform.parent = null;
			segueInstantaneo segue_loc = gameObject.AddComponent<segueInstantaneo>();
			segue_loc.target_v = segueNoParent_v;
			segue_loc.rotationCopy_v = false;
		}
	}

	public Animation grPoing_v;
	private playerControll PC_s;

	public string animationSmash_v;

	public int myNum_v;
	public void rMyNum_f(){
		
		// The integer Range excludes its upper bound, so values run from 0 to 999.
		myNum_v = Random.Range (0, 1000);
	}

	/// <summary>
	/// Both numbers are rerolled on each call, and this side wins only when its number is strictly
	/// lower, so a tie returns false. evt must carry a kickJump2.
	/// </summary>
	private bool checkOtherKick_f(Collider evt){
		
		bool result = false;
		kickJump2 kick_s = evt.collider.GetComponent<kickJump2>();
		
		rMyNum_f ();
		kick_s.rMyNum_f ();
		
		if (myNum_v < kick_s.myNum_v) {
			
			result = true;
		}
		
		return result;
	}
	void OnTriggerEnter(Collider evt){

		if(!enabled)return;

		if(!enter_v)return;


		trigger_f (evt);
	}
	void OnTriggerStay(Collider evt){
		
		if(!enabled)return;
		
		if(!stay_v)return;
		
		
		trigger_f (evt);
	}
	private void trigger_f(Collider evt){
		
		if(!enabled)return;
		if(blockCollider_v){
			return;
		}
		
		// This point on the other collider's bounds becomes the position of the hit effect.
		Vector3 punt_loc = evt.collider.ClosestPointOnBounds (transform.position);
		
		string name_loc = string.Empty;
		
		// The parent's name is preferred, and it is passed to kickSaltar as the kick's source
		// name.
		if(transform.parent != null){
			name_loc = transform.parent.name;
		}
		else{
			name_loc = gameObject.name;
		}
		
		if(evt.tag == "hit"){
			
			// PC_s changes only when the collider carries colliderAtackPlayer; otherwise it keeps
			// whatever a previous trigger assigned.
			if(evt.GetComponent<colliderAtackPlayer>()){
				PC_s = evt.GetComponent<colliderAtackPlayer>().playerC_s;
			}

			if(evt.name == damageValue.getNameSmash_f() && levaSmash_v){

				// The dive smash plus path uses the Pluss reactions and extra stats, and the else
				// branch uses the basic smash reactions.
				if (PC_s.getDiveSmashPluss_f()) {
					
					//enemie uni and normal
					if(levaHit_s){
						//stats
						PC_s.an_s.addSmashHitAPE_f();
						
						levaHit_s.perdeLife_f(evt.name,evt.tag);
						levaHit_s.addHitEffect_f(punt_loc,0);
						
						levaHit_s.smashKick_f();
					}
					
					if(enemie_s){
						enemie_s.levaSmashPlussEvent_f();
					}
					if(enemieAir_s){
						
						enemieAir_s.levaSmashPluss_f();
						
						// Only an air enemy whose object is named "enemieAirBoss" blocks the
						// player's smash.
						if(enemieAir_s.transform.name == "enemieAirBoss"){
							PC_s.setBlockSmash_f(true);
						}
						
						PC_s.kickSaltar(forceSmash_v,1f,name_loc);

						PC_s.addSmashHitIndependentAn_f();
					}
					
					
					if(levaHitAir_s){
						
						levaHitAir_s.levaSmashPluss_f();
						PC_s.kickSaltar(forceSmash_v,1f,name_loc);

						PC_s.addSmashHitIndependentAn_f();
					}
					
					
					//grPoing
					if(grPoing_v && animationSmash_v != string.Empty){
						
						grPoing_v.animation.Play(animationSmash_v);
					}
				}
				
				else{
					
					//enemie uni and normal
					if(levaHit_s){
						levaHit_s.perdeLife_f(evt.name,evt.tag);
						
						levaHit_s.addHitEffect_f(punt_loc,0);
						
						levaHit_s.smashKick_f();
					}
					
					if(enemie_s){
						// The enemy loses life only when the basic smash event reports true.
						if(enemie_s.levaSmashBasicEvent_f()){//perde life
							enemie_s.perdeLife_f("smash","hit");
						}
					}
					if(enemieAir_s){
						
						enemieAir_s.levaSmash_f();
						
						if(enemieAir_s.transform.name == "enemieAirBoss"){
							PC_s.setBlockSmash_f(true);
						}
						
						PC_s.kickSaltar(forceSmash_v,1f,name_loc);

					}
					
					
					if(levaHitAir_s){
						
						levaHitAir_s.setPlayer_f(PC_s.gameObject);
						
						PC_s.kickSaltar(forceSmash_v,1f,name_loc);
						
						levaHitAir_s.levaSmash_f();
						
						if(iaRoundy_s){
							// This pushes the roundy point down its own up axis. For example,
							// forceSaltar_v 1 at deltaTime 0.02 gives 1*8000*0.02 = 160.
							iaRoundy_s.uniEnemieAir_s.getMyPoint_f().AddForce(-iaRoundy_s.uniEnemieAir_s.getMyPoint_f().transform.up* forceSaltar_v*8000*Time.deltaTime);
						}
					}
					
					//grPoing
					if(grPoing_v && animationSmash_v != string.Empty){
						
						grPoing_v.animation.Play(animationSmash_v);
					}
				}
			}

			
			// The lockout starts for any "hit"-tagged collider, whether or not it was a smash.
			StartCoroutine(blockCollider_f());
			
		}
		else if(evt.tag == "Player"){
			
			// This compares local y values, each in its own parent's space. With difY_v 0.5 and
			// this y at 1, the player's first child must be above 1.5.
			if(evt.transform.GetChild(0).transform.localPosition.y > transform.localPosition.y+difY_v){
				
				PC_s = evt.GetComponent<playerControll>();
				// No kick jump happens while the player is smashing or dive smashing.
				if(!PC_s.smash_v && !PC_s.getDiveSmashPluss_f()){
					if(kickJump_v){
						
						
						if(grPoing_v){
							if(enemie_s){
								enemie_s.playAnimationGR_f("poing");
							}
							if(enemieAir_s){
								enemieAir_s.playAnimationGR_f("poing");
							}
							
						}
						
						evt.GetComponent<otherRegisterAh>().bounce_f(transform);
						
						PC_s.kickSaltar(forceSaltar_v,1,name_loc);
						
						if(iaRoundy_s){
							
							iaRoundy_s.uniEnemieAir_s.getMyPoint_f().AddForce(-iaRoundy_s.uniEnemieAir_s.getMyPoint_f().transform.up* forceSaltar_v*8000*Time.deltaTime);
							
						}
						
						
						// An air enemy gets its own downward push only when both ia8_v and
						// droppyB2_v are set.
						if(enemieAir_s && enemieAir_s.ia8_v && enemieAir_s.droppyB2_v){
							
							enemieAir_s.getMyPoint_f().rigidbody.AddForce( -enemieAir_s.getMyPoint_f().transform.up* forceSaltar_v*8000 * Time.deltaTime);
						}
						
						
						StartCoroutine(blockCollider_f());
						
					}
				}
			}
			
		}
		
	}

	
	IEnumerator blockCollider_f(){
		
		blockCollider_v = true;
		
		yield return new WaitForSeconds(timeBlockCollider_v); 
		
		blockCollider_v = false;
	}
	
	/// <summary>
	/// Deactivating the GameObject stops the coroutine before it can clear the flag, so the flag is
	/// reset here.
	/// </summary>
	void OnEnable(){
		
		blockCollider_v = false;
	}
}
