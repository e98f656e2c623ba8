using UnityEngine;

public class enemieRealName : MonoBehaviour {

	public string name_v;


	public string getName_f(){
		return  name_v;
	}


	// Use this for initialization
	void Start () {
		// Renames the GameObject to name_v once at Start.
		name = name_v;
	}

}
