/*
 * Each frame, turns off physical collision between this collider and the object tagged
 * targetPlayer_v while that player's dive smash is active, and turns it back on otherwise. Objects
 * tagged enemieDead keep their current setting.
 */
using UnityEngine;

public class ignoreCollisionDiveSmashPlayer : MonoBehaviour {
	Collider target;
	playerControll plc;
	public string targetPlayer_v;

	void Start () {
		target = GameObject.FindWithTag(targetPlayer_v).collider;
		plc = target.gameObject.GetComponent<playerControll>();
	}

	void Update () {
		if(!this.enabled){
			return;
		}
		if(!this.gameObject.active){
			return;
		}
		if(gameObject.tag == "enemieDead"){
			return;
		}
		if(plc && target && this.collider){
			if(plc.getDiveSmashPluss_f()){
				Physics.IgnoreCollision(target,this.collider,true);
			}else{
				Physics.IgnoreCollision(target,this.collider,false);
			}
		}
	}
	
}
