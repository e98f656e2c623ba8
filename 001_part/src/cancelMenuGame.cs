/*
 * When the cancel key or joypad button is pressed while the controleDeMenu on this object is
 * enabled, calls showUpdateSkills_f(0). The main and input references are borrowed from
 * controleDeMenu in Start.
 */
using UnityEngine;

public class cancelMenuGame : MonoBehaviour {

	private controleDeMenu controleDeMenu_s;
	private mainGamePlay main_s; 
	private inputManager inputManager_s;
	// Use this for initialization
	void Start () {
		controleDeMenu_s = GetComponent<controleDeMenu>();
		main_s = controleDeMenu_s.main_s;
		inputManager_s = controleDeMenu_s.inputManager_s;
	}
	
	// Update is called once per frame
	void Update () {
		if(!controleDeMenu_s.enabled)return;
		if(Input.GetKeyDown(inputManager_s.getCodeKeyBoard_f(inputManager.getCancel()))
		|| Input.GetKeyDown(inputManager_s.getCodeKeyJoyPad_f(inputManager.getCancel())))
		{
			main_s.showUpdateSkills_f(0);
		}
	}
}
