using UnityEngine;

public class deleteAll : MonoBehaviour {

	// Use this for initialization
	void Start () {
		if(enabled){

			// Removes every saved preference, then stores the language again so the game still has
			// one set after the wipe.
			PlayerPrefs.DeleteAll();
			mainData.setSaveIdioma_f("Portugues"); 

		
		}
	}

}
