/*
 * On each enable, destroys any previously spawned copy and instantiates a fresh copy of obj under
 * parent_v, at zero local position and with scale_v. Every frame, parent_v is then shown or hidden
 * from the object name and a dash setting in mainData.
 */
using UnityEngine;

public class addInstr : MonoBehaviour {
	public GameObject obj;
	public Transform parent_v;
	private GameObject atualObj;
	public Vector3 scale_v = new Vector3(1,1,1);

	// Update is called once per frame
	void Update () {
		// Only an object named conteudoAvisoDash hides its parent, and only while the
		// single-button dash value is nonzero.
		if(name == "conteudoAvisoDash" && mainData.getSingleButtonDash_f() != 0){
			parent_v.active = false;
		}else{
			parent_v.active = true;
		}
	}

	void OnDisable () {
		if(atualObj){
			parent_v.active = false;
		}
	}

	void OnEnable () {
		if(atualObj){
			Destroy(atualObj);
		}
		atualObj = Instantiate(obj) as GameObject;
		atualObj.transform.parent = parent_v;
		atualObj.transform.localPosition = Vector3.zero;
		Quaternion rotation_a = new Quaternion(0,0,0,0);
		atualObj.transform.localScale = scale_v;
		atualObj.transform.rotation = rotation_a;
	}
}
