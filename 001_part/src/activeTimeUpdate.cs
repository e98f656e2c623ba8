/*
 * Counts Update calls up to maxCount_v. Once the count is reached, it sets obj_v's active state to
 * active_v on every later frame, unless destroyThis_v removes this component at the end of that
 * frame.
 */
using UnityEngine;
using UnityEngine.UI;
public class activeTimeUpdate : MonoBehaviour {
	
	
	public GameObject obj_v;
	public bool destroyThis_v;
	public bool active_v;
	int count_v;
	public int maxCount_v = 10;
	
	
	void Start () {}
	
	
	void Update () {
		
		if(count_v < maxCount_v)
			count_v ++;
		
		else{
			
			count_v = maxCount_v;
			
			if(destroyThis_v)
				Destroy(this);
			
			obj_v.active = active_v;
			
		}
		
	}
}
