/*
 * At Start, places a TextMesh label two units above this object showing the first entry of its
 * tags component, colored red when that entry is Eventual.
 */
using UnityEngine;

public class testIdenty : MonoBehaviour {

	public GameObject textMesh_v;
	// Use this for initialization
	Transform parent_v;
	void Start () {
		if(!enabled)return;

		parent_v = transform;
		if(transform.Find("center")){
			parent_v = transform.Find("center").gameObject.transform;
		}

		GameObject newText = Instantiate(textMesh_v,transform.position,Quaternion.identity)as GameObject;
		newText.transform.parent = transform;
		newText.transform.localPosition = new Vector3 (0,2,0);
		// Needs a tags component with at least one entry.
		newText.GetComponent<TextMesh>().text = GetComponent<tags>().tags_v[0];
		if(newText.GetComponent<TextMesh>().text == "Eventual"){
			newText.GetComponent<TextMesh>().color = Color.red;
		}
	}
}
