/*
 * When the saved first-language flag is 0, spawns the language prefab under parent_v, activates
 * its languageMenu and removes its cancelMenu; otherwise it enables enableScr_v.
 */
using UnityEngine;

public class addIdiomaPrimeiraVez : MonoBehaviour {
	public MonoBehaviour enableScr_v;
	public GameObject idiomas_v;
	public Transform parent_v;

	void Awake(){
		if(mainData.getLoadPrimeiroIdioma_f() == 0){
			GameObject objF = GameObject.Instantiate(idiomas_v) as GameObject;
			objF.transform.parent = parent_v;
			objF.transform.localPosition = Vector3.zero;
			// Setting transform.parent keeps the world scale, so the prefab's own local scale is
			// copied back afterwards.
			objF.transform.localScale = idiomas_v.transform.localScale;
			objF.transform.Find("an/languageMenu").GetComponent<controleDeMenu>().setActive_f(true);
			Destroy(objF.GetComponent<cancelMenu>());
		} else {
			enableScr_v.enabled = true;
		}
	}
}
