/*
 * When enabled, turns off musicPlayRandom on the music source and plays audio_v through it
 * instead. It then waits for Attack on keyboard or joypad to reload the current scene.
 */
using UnityEngine;

public class gameOverTemp : MonoBehaviour {
/******************************************************************************/
/*  Referências                                                               */
/******************************************************************************/
public	mainData		mainData_s;
public	inputManager	inputManager_s;
public	AudioClip		audio_v;
public	AudioSource		ac_v;
	
/******************************************************************************/
/*  Initial                                                                   */
/******************************************************************************/
	void OnEnable () {
		//...desativa música	
		ac_v.gameObject.GetComponent<musicPlayRandom>().enabled = false;
		ac_v.clip = audio_v;
		ac_v.Play();
	}
	
/******************************************************************************/
/*  Comands                                                                   */
/******************************************************************************/
	void Update () {
		if(!active) return;
		
		if(
			Input.GetKeyDown(inputManager_s.getCodeKeyBoard_f("Attack")) || 
			Input.GetKeyDown(inputManager_s.getCodeKeyJoyPad_f("Attack"))
		){
			// Restores time scale to 1 and stores the current scene name under the PlayerPrefs key
			// carregarCena before switching to the scene "loadScene".
			Time.timeScale = 1;
			PlayerPrefs.SetString("carregarCena", Application.loadedLevelName);
			Application.LoadLevel("loadScene");
		}
	}
}
