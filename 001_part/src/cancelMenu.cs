/*
 * Closes a menu by switching sets of objects and scripts on or off and playing animations. This
 * runs on the "Cancel" button or through action_f. Null entries are skipped.
 */
using UnityEngine;

public class cancelMenu : MonoBehaviour{

	public GameObject audio_v;
	public  inputManager inputManager_s;
	
	public  GameObject[] objInative_v;
	public  GameObject[] objActive_v;

	public  MonoBehaviour[] scrActive_v;
	public  MonoBehaviour[] scrInactive_v;

	public  Animation[] playAnimation_v;
	public  string[] animationName_v;

	// Update is called once per frame
	void Update () {
		if(!this.enabled)return;
		// The cancel button is ignored while any object tagged "video" or "confirma" exists.
		if(GameObject.FindWithTag("video")) return;
		if(Input.GetButtonDown("Cancel")){
		if(GameObject.FindWithTag("confirma"))return;
			active_f ();
			inactive_f ();
            animationPlay_f();
		}
	}
	public void action_f(){
        active_f();
        inactive_f();
        animationPlay_f();
	}
    private void animationPlay_f()
    {
        for (int i = 0; i < playAnimation_v.Length; i++)
        {
            if (playAnimation_v[i])
            {
                // animationName_v is indexed in step with playAnimation_v. An empty name plays the
                // default clip.
                if (animationName_v[i] != string.Empty)
                {
                    playAnimation_v[i].Play(animationName_v[i]);
                }
                else
                {
                    playAnimation_v[i].Play();
                }
            }
        }
    }
	void active_f(){
		for(int i=0;i<objActive_v.Length;i++){
			if(objActive_v[i])objActive_v[i].active = true;
		}
		for(int i2=0;i2<scrActive_v.Length;i2++){
			if(scrActive_v[i2])scrActive_v[i2].enabled = true;
		}
	}
	/// <summary>
	/// Runs after active_f, so an object listed in both arrays ends up inactive.
	/// </summary>
	void inactive_f(){
		if(audio_v){
			Instantiate(audio_v);
		}
		else{
			print("Falta setar audio em "+name);
		}
		for(int i=0;i<objInative_v.Length;i++){
			if(objInative_v[i])objInative_v[i].active = false;
		}
		for(int i2=0;i2<scrInactive_v.Length;i2++){
			if(scrInactive_v[i2])scrInactive_v[i2].enabled = false;
		}
	}
}
