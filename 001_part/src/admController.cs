/*
 * Debug hotkeys polled each frame. One key name toggles the game-over flag in adm, and the other
 * deletes saved data through mainData_s and then reloads the current scene.
 */
using UnityEngine;

public class admController : MonoBehaviour {
	public string gameOverEnableCode;
	public string deleteEnableCode;
	public mainData mainData_s;
	
	// Update is called once per frame
	void Update () {

		if(Input.GetKeyDown (gameOverEnableCode)){
			adm.setEnableGameOver_f (!adm.getEnableGameOver_f ());
		}

		if(Input.GetKeyDown (deleteEnableCode)){
			mainData_s.deleteData_f();
			Application.LoadLevel(Application.loadedLevelName);
		}

	}
}
