/*
 * On each enable, creates a fresh copy of objs[0] for English or objs[1] for any other language,
 * and places it under parent_v. The copy is destroyed on disable or re-enable, so only one exists
 * at a time.
 */
using UnityEngine;
using UnityEngine.UI;
public class activeForLanguage : MonoBehaviour {
	
	
	public GameObject[] objs;
	public Transform parent_v;
	GameObject atualObj;
	public Vector3 scale_v = new Vector3(1f,1f,1f);
	
	
	/// <summary>
	/// Only an object named conteudoAvisoDash hides parent_v, and only when the single-button dash
	/// setting is nonzero. Every other object forces parent_v active on each frame.
	/// </summary>
	void Update () {
		
		
		if(name == "conteudoAvisoDash" && mainData.getSingleButtonDash_f() != 0){
			
			
			parent_v.active = false;
			
		}else parent_v.active = true;
		
	}
	
	
	void OnDisable () {
		if(atualObj)
			Destroy(atualObj);
	}
	
	
	void OnEnable () {
		
		
		if(atualObj)
			Destroy(atualObj);
		
		if(mainData.getIdioma_f() == "English")
			atualObj = Instantiate(objs[0]) as GameObject;
		else
			atualObj = Instantiate(objs[1]) as GameObject;
		
		atualObj.transform.parent = parent_v;
		atualObj.transform.localPosition = Vector3.zero;
		atualObj.transform.localScale = scale_v;
		Quaternion qtr;
		qtr.x = 0f;
		qtr.y = 0f;
		qtr.z = 0f;
		qtr.w = 0f;
		
		atualObj.transform.rotation = qtr;
		
	}
}
