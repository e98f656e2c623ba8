/*
 * Holds a GameObject reference that other code sets and reads through these accessors.
 */
using UnityEngine;

public class dono : MonoBehaviour {

	public GameObject dono_v;
	
	public GameObject getDono_f(){
		return dono_v;
	}

	public void setDono_f(GameObject d){
		dono_v = d;
	}

}
