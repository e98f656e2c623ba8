/*
 * Makes the attack key, on keyboard or joypad, do the same as cancel_s.action_f, and spawns this
 * object's own sound first.
 */
using UnityEngine;

public class cancelActionForButton : MonoBehaviour {

	public inputManager inputManager_s;
	public cancelMenu cancel_s;

	public GameObject audio_v;
	
	// Update is called once per frame
	void Update () {
		if(Input.GetKeyDown(inputManager_s.getCodeKeyBoard_f(inputManager.getAttack()))
		   ||  Input.GetKeyDown(inputManager_s.getCodeKeyJoyPad_f(inputManager.getAttack())))
		   {
			action_f();
		}
	}
	public void action_f(){
		Instantiate(audio_v);
		cancel_s.action_f();
	}
}
