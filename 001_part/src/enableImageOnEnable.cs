/*
 * On each enable, sets every image's enabled state from the bool at the same index.
 */
using UnityEngine;
using UnityEngine.UI;

public class enableImageOnEnable : MonoBehaviour {
	
	
	public Image[] enableI_v;
	public bool[] enabled_v;
	
	
	void OnEnable() {
		for(int a = 0 ; a < enableI_v.Length; a++){
			enableI_v[a].enabled = enabled_v[a];
		}
	}
}
