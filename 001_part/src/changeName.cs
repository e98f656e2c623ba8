using UnityEngine;

public class changeName : MonoBehaviour {

    public string myName_v;
	
	// Use this for initialization
	void Awake () {
        name = myName_v;
        Destroy(this);
	}
	
}
