/*
 * On each enable, hides both objects, then shows obj_ig for English or obj_pt for any other
 * language.
 */
using UnityEngine;
using UnityEngine.UI;
public class activeObjForLanguage : MonoBehaviour {
	
	
	public GameObject obj_ig, obj_pt;
	
	
	void OnEnable () {
		
		
		obj_ig.SetActive(false);
		obj_pt.SetActive(false);
		
		
		if(mainData.getIdioma_f() == "English")
			obj_ig.SetActive(true);
		else
			obj_pt.SetActive(true);
		
		
	}
}
