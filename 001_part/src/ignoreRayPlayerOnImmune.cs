/*
 * While the player is immune and not smashing, puts every object in objChangeLayer_v on layer 2,
 * Unity's Ignore Raycast layer. Otherwise it restores each object's own layer.
 */
using UnityEngine;

public class ignoreRayPlayerOnImmune : MonoBehaviour {
	public int[] myLayer_v; 
	public GameObject[] objChangeLayer_v;
	playerControll playerC_s; 
	bool seted_v;
	
	void Awake () {
		playerC_s = GameObject.FindWithTag("Player").GetComponent<playerControll>();
	}
	
	void Update () {
		if(!this.enabled){
			return;
		}
		if(!seted_v){
			// The layers are recorded on the first enabled Update, before any change, and this
			// overwrites any values set in the inspector.
			myLayer_v = new int[objChangeLayer_v.Length];
			for(int i = 0; i < objChangeLayer_v.Length; i++){
				myLayer_v[i] = objChangeLayer_v[i].gameObject.layer;	
			}
			seted_v = true;
		}
		
		if(playerC_s.immuneDano_v == true && playerC_s.smash_v == false){
			for(int i = 0; i < objChangeLayer_v.Length; i++){
				objChangeLayer_v[i].gameObject.layer = 2;
			}
		}else{
			for(int i = 0; i < objChangeLayer_v.Length; i++){
				objChangeLayer_v[i].gameObject.layer = myLayer_v[i];
			}
		}
	}
}
