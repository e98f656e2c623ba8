using UnityEngine;

public class devMenu : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// The End key switches between the menu scene and the dev menu scene, whichever one is
		// loaded.
		if(Input.GetKeyDown(KeyCode.End)){
			if(Application.loadedLevelName == "menu"){
				Application.LoadLevel("devmenu");
			}else{
				Application.LoadLevel("menu");
			}
		}
	}
}
