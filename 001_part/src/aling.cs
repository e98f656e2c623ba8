/*
 * Lays objects out in a grid at start. Each object is placed at the current position, which then
 * moves right by distanceX_v, and after maxXUnity_v objects x resets and y drops by distanceY_v.
 */
using UnityEngine;

public class aling : MonoBehaviour {
	public GameObject[] objs_v;
	public bool autoSetObjs_v;
	public Vector3 initialPosition_v;
	private Vector3 currentPosition_v;
	public int maxXUnity_v;
	public float distanceX_v;
	public float distanceY_v;
	// Use this for initialization
	void Start () {

		// Children are appended after any objects already assigned in objs_v.
		if(autoSetObjs_v){
			for(int i=0;i<transform.childCount;i++){
				objs_v = arrayAdd.addGameObjectInArray_f(objs_v,transform.GetChild(i).gameObject);
			}
		}

		currentPosition_v = initialPosition_v;
		var ind = -1;
		foreach (GameObject i in objs_v){


			ind++;

			Transform f = i.transform;
			f.localPosition = currentPosition_v;
			currentPosition_v.x += distanceX_v;

			// With maxXUnity_v 3, ind runs 0, 1, 2; at 2 the row wraps, so the fourth object
			// starts the next row at initialPosition_v.x.
			if(ind == maxXUnity_v - 1){
				ind = -1;
				currentPosition_v.x = initialPosition_v.x;
				currentPosition_v.y -= distanceY_v;
			}

		}

	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
