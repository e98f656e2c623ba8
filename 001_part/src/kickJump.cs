/*
 * A trigger that bounces the player on contact. If snmah_v is set and the player is smashing, it
 * plays a smash hit effect; a dive smash gets a larger effect and is ended. It can also play an
 * animation on the linked enemy, then plays the animation on the main camera's parent and calls
 * smashKickIsolado_f. Otherwise it calls kickSaltar with force_v and can move the player to
 * pointTransport_v. The poing animation plays on either path when its flag is set.
 */
using UnityEngine;

public class kickJump : MonoBehaviour {
	public levaHit2 levaHit2_s;
	public float force_v;
	public Transform pointTransport_v;
	public bool snmah_v,enter_v = true,stay_v = true;
	public bool levaDanoSmash_v;
	public bool poingSmash_v, poingJump_v = true;
	GameObject cameraSmash_v; 
	public Animation grPoing_v;
	public Animator antForSmash_v;
	public string nameAntForSmash_v;
	public float forceSaltoSmashKick_v = 30;
    
    void Start(){
    	// The main camera must have a parent object.
    	cameraSmash_v = Camera.main.transform.parent.gameObject; 
    }
    
	void OnTriggerEnter (Collider evt) {
		if(!this.enabled){
			return;
		}
			if(enter_v == false){
				return;
			}
		trigger_f(evt);
	}
	
	void OnTriggerStay (Collider evt) {
		if(!this.enabled){
			return;
		}
		if(stay_v == false){
			return;
		}
		trigger_f(evt);
	}
	
	void trigger_f(Collider evt){
		if(!this.enabled){
			return;
		}
		if(evt.tag == "Player"){
			playerControll plc = evt.gameObject.GetComponent<playerControll>(); 
			if(snmah_v == true && plc.smash_v == true){
				if(grPoing_v && poingSmash_v){
					grPoing_v.Stop();
					grPoing_v.Play("poing");
				}
				if(plc.getDiveSmashPluss_f()){
					plc.gameObject.GetComponent<player>().addHitEffectSmash_f(new Vector2(0,0),transform,1,0,plc.player_s.smashPluss_v);
					plc.setDiveSmashPluss_f(false);
					antForSmash_f();
				}else{
					plc.gameObject.GetComponent<player>().addHitEffectSmash_f(new Vector2(0,0.4f),transform,0.8f,0,plc.player_s.hitEffectSmash_v);
					antForSmash_f();
				}
				cameraSmash_v.animation.Play();
				// The smash path reads transform.parent.name, so it needs a parent. The kick path
				// below falls back to this object's name.
				plc.smashKickIsolado_f(0,forceSaltoSmashKick_v,transform.parent.name);
				if(levaDanoSmash_v){
					levaHit2_s.levaSmashEvent_f();
				}
				// Returning here keeps a smash from also triggering the normal kick.
				return;
			}
			string namePluss = "";
			if(transform.parent != null){
				namePluss = transform.parent.name; 
			}else{
				namePluss = gameObject.name;
			}
			plc.kickSaltar(force_v,1,namePluss);
			if(grPoing_v && poingJump_v){
				grPoing_v.Stop();
				grPoing_v.Play("poing");
			}
			if(pointTransport_v){
				evt.transform.position = pointTransport_v.position;
			}
		}
	}
	   
	/// <summary>
	/// Runs only when levaHit2_s, the animator and a state name are all set. It resets the enemy
	/// AI, plays the state and marks the enemy as taking damage.
	/// </summary>
	void antForSmash_f(){
		if(levaHit2_s && antForSmash_v && nameAntForSmash_v != string.Empty){
			if(levaHit2_s.comumIA_s){
				levaHit2_s.comumIA_s.resetIA_f();
			}
			antForSmash_v.Play(nameAntForSmash_v);
			levaHit2_s.levaDano_v = true;
		}
	}
}
