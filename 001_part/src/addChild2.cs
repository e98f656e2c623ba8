/*
 * Spawns target_v at position_v's position and rotation_v's rotation, parenting it to parent_v
 * unless nullParent_v is set; Start fills any unset reference with this transform, so add_f relies
 * on Start having run.
 */
using UnityEngine;

public class addChild2 : MonoBehaviour {
	public Transform parent_v;
	public Transform position_v;
	public Transform rotation_v;
	public GameObject target_v;
	public bool addOnStart_v, nullParent_v;
	void Start () {
		if(!parent_v)parent_v = transform;
		if(!position_v)position_v = transform;
		if(!rotation_v)rotation_v = transform;
		if(addOnStart_v)add_f ();
	}
	public void add_f(){
		GameObject newChild = Instantiate(target_v,position_v.position,rotation_v.rotation)as GameObject;
		if (!nullParent_v)
			newChild.transform.parent = parent_v;
						
	}
}
