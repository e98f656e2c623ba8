/*
 * Shows or hides this object's UI Image depending on whether the selected mainData skill level
 * (speed, attack, smash or strong) is at least myNum_v. It then asks the Player to refresh its
 * skills. If more than one flag is set, the last matching block decides.
 */
using UnityEngine;

public class indicadorAtributo : MonoBehaviour {

	public bool speed_v;

	public bool attack_v;

	public bool smash_v;

	public bool strong_v;

	public float myNum_v;

	public mainData mainData_s;

	void Start () {
      this.updateAtributo_f();
	}
	
	public void updateAtributo_f(){

      if(this.speed_v){
    	// For example, with speedEnableNum_v 3, indicators with myNum_v 1 to 3 show and an
    	// indicator with 4 hides.
    	if(this.mainData_s.speedEnableNum_v >= this.myNum_v){
    		this.GetComponent<UnityEngine.UI.Image>().enabled = true;
    	}else{
    		this.GetComponent<UnityEngine.UI.Image>().enabled = false;
    	}
      }

      if(this.attack_v){
    	if(this.mainData_s.attackEnableNum_v >= this.myNum_v){
    		this.GetComponent<UnityEngine.UI.Image>().enabled = true;
    	}else{
    		this.GetComponent<UnityEngine.UI.Image>().enabled = false;
    	}
      }

      if(this.smash_v){
      	if(this.mainData_s.smashEnableNum_v >= this.myNum_v){
    		this.GetComponent<UnityEngine.UI.Image>().enabled = true;
    	}else{
    		this.GetComponent<UnityEngine.UI.Image>().enabled = false;
    	}
      }

      if(this.strong_v){
      	if(this.mainData_s.strongEnableNum_v >= this.myNum_v){
    		this.GetComponent<UnityEngine.UI.Image>().enabled = true;
    	}else{
    		this.GetComponent<UnityEngine.UI.Image>().enabled = false;
    	}
      }

     

      // The player refresh runs on every update and is skipped when no object tagged Player
      // exists.
      GameObject p = GameObject.FindWithTag("Player");
      if(p){
	      p.GetComponent<player>().updatePlayerSkills_f();
      }
	}

}
