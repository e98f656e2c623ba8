/*
 * Reveals objects one at a time after random delays. Awake can fill the list from this object's
 * children in shuffled order and can generate the delay ranges. It then hides every listed object
 * and starts a coroutine. For each object in turn, the coroutine waits, sets the object's active
 * state and detaches it, then may destroy this object.
 */
using UnityEngine;
using System.Collections;

public class aciveInTime : MonoBehaviour {
	public GameObject[] objs_v;
	public Vector2 [] timerActive_v;

	public bool autoSet_v;
	public bool autoTimerActive_v;
	public float maxAutoTimerActive_v;

	public bool active_v = true;
	public bool destroyThisOnDestroyChild_v = true;

	void Awake(){
		if(autoSet_v)
			autoSet_f();		
		if(autoTimerActive_v)
			autoTimerActive_f();
		for(int i = 0; i < objs_v.Length; i++){
			objs_v[i].gameObject.active = false;
		}
		StartCoroutine(active_f());
	}
	void autoSet_f(){
		objs_v = new GameObject[transform.childCount];
		for(int i = 0; i < objs_v.Length; i ++){
			objs_v[i] = transform.GetChild(i).gameObject;
		}
		RandomizeArray(objs_v);
	}
	void autoTimerActive_f(){
		timerActive_v = new Vector2[transform.childCount];
		for(int i = 0; i < timerActive_v.Length; i ++){
			float fl = Random.Range(0,maxAutoTimerActive_v);
			timerActive_v[i].x = fl;
			// The upper bound starts 0.1 above the lower one; with a max of 5 and x of 2, y falls
			// between 2.1 and 5.
			timerActive_v[i].y = Random.Range (fl + 0.1f,maxAutoTimerActive_v);
		}
	}
	IEnumerator active_f(){
		int i =0;
		while(i < objs_v.Length){
			// timerActive_v is read with the same index, so it needs at least as many entries as
			// objs_v.
			float numWait = Random.Range(timerActive_v[i].x,timerActive_v[i].y);
			yield return new WaitForSeconds(numWait);
			objs_v[i].gameObject.active = active_v;
			// Unparenting lets the object outlive the Destroy of this object below.
			objs_v[i].transform.parent = null;
			i++;
		}
		if(destroyThisOnDestroyChild_v)
			Destroy(gameObject);
	}
	void RandomizeArray(GameObject[] arr) 
	{
		for (int i = arr.Length - 1; i > 0; i--) 
		{
			// Swap elements
			int r = Random.Range(0, i);
			GameObject tmp = arr[i];
			arr[i] = arr[r];
			arr[r] = tmp;
		}
	}
}
