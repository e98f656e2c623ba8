/*
 * action_f applies one menu state. It activates and then deactivates the listed objects, and
 * enables and then disables the listed scripts, skipping empty slots. An item placed in both lists
 * of a pair therefore ends up off.
 */
using UnityEngine;

public class subMenus : MonoBehaviour {
	public GameObject[] actives_v;
	public GameObject[] noActives_v;
	public MonoBehaviour[] scrEnable_v;
	public MonoBehaviour[] scrDisable_v;
	public void action_f () {
		for (int i = 0; i < actives_v.Length; i ++) {
			if(actives_v[i]) actives_v[i].gameObject.active = true;
		}
		for (int i = 0; i < noActives_v.Length; i ++) {
			if(noActives_v[i]) noActives_v[i].gameObject.active = false;
		}
		for (int i = 0; i < scrEnable_v.Length; i ++) {
			if(scrEnable_v[i]) scrEnable_v[i].enabled = true;
		}
		for (int i = 0; i < scrDisable_v.Length; i ++) {
			if(scrDisable_v[i]) scrDisable_v[i].enabled = false;
		}
	}
}
