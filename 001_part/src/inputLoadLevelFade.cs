/*
 * Waits for the attack key on either the keyboard or the joypad, as mapped by inputManager_s. When
 * pressed, it plays a sound, places a fade image at the origin under the Canvas, and loads the
 * "menu" scene one second later.
 */
using UnityEngine;
using System.Collections;

public class inputLoadLevelFade : MonoBehaviour {


    public GameObject audio_v;

    public GameObject fade_v;

    private fadeImage fade_s;

    public inputManager inputManager_s;

    private GameObject f;

  
	
	void Update () {
		
        if(Input.GetKeyDown(this.inputManager_s.getCodeKeyBoard_f(inputManager.getAttack())  ) || Input.GetKeyDown(this.inputManager_s.getCodeKeyJoyPad_f(inputManager.getAttack())  )) {

            Instantiate(this.audio_v);
            this.instanceFade_f(false,true,false);
            // Update keeps listening after the first press, so each further press spawns another
            // sound, replaces the fade and starts another one-second load.
            StartCoroutine(this.loadLevel_f());

          }
	}

    private IEnumerator loadLevel_f(){
      yield return new WaitForSeconds(1);
      Application.LoadLevel("menu");
    }

    private void instanceFade_f(bool destr,bool clarear,bool escurecer){
        // Only one fade instance is kept; any earlier one is destroyed first.
        if(this.f){
             Destroy(this.f);
        }
       
        this.f = Instantiate(this.fade_v) as GameObject;
        this.f.transform.parent = GameObject.Find("Canvas").transform;
        this.f.GetComponent<RectTransform>().position = Vector3.zero;
        this.fade_s = this.f.GetComponent<fadeImage>();
        // The call (false, true, false) sets escurecerOnStart_v to true and clarearOnStart_v to
        // false, and keeps the fade object after it ends.
        this.fade_s.escurecerOnStart_v     = clarear;
        this.fade_s.clarearOnStart_v       = escurecer;
        this.fade_s.destroyThisOnEnding_v = destr;
    }
}
