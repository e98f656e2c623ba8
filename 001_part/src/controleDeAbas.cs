/*
 * Switches menu tabs so that only the chosen label pair shows, ignoring requests while the
 * per-frame countdown in timingAutoChange_v is above zero.
 */
using UnityEngine;

public class controleDeAbas : MonoBehaviour {
	public GameObject[] enableLabels_v;
	public GameObject[] menuLabels_v;
	public int timingAutoChange_v=0; 
	
	// Update is called once per frame
	void Update () {
		if (timingAutoChange_v>0) {
			timingAutoChange_v--;
		}
	}
	public void changeLabel_f(int label){
			if (timingAutoChange_v>0) {
				
				return;
			}
			for (int x = 0; x < enableLabels_v.Length; x++) {
				enableLabels_v[x].active=false;
				// menuLabels_v is indexed with enableLabels_v's bounds, so it needs at least as
				// many entries.
				menuLabels_v[x].active=false;
			}
			enableLabels_v[label].active=true;
			menuLabels_v[label].active=true;
	}
}
