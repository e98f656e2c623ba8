using UnityEngine;
using UnityEngine.UI;

public class enableImage : MonoBehaviour {

	public Image img_v;

	// Use this for initialization
	void Awake() {
		// Forces the image on in Awake, before any Start runs.
		img_v.enabled = true;
	}

}
