/*
 * Instantiates child_v at this transform. It then either parents the child here at local offset
 * position_v, or leaves it unparented at this object's x and y, with z taken from the main camera
 * or from this object. The component can remove itself afterwards.
 */
using UnityEngine;

public class addChild : MonoBehaviour {
	public GameObject child_v;
	public Vector3 position_v;
	public bool zCamera;
	public bool addOnStart_v = true, destroyThis_v = true, childParent_v = true;

	void Start () {
		if(addOnStart_v)add_f ();
	}
	public void add_f(){
		if(zCamera)position_v.z = Camera.main.transform.position.z;
		GameObject newChild = Instantiate(child_v,transform.position,transform.rotation)as GameObject;
		if (childParent_v){
			newChild.transform.parent = transform;
			newChild.transform.localPosition = position_v;
		}
		else{
			position_v.x = transform.position.x;
			position_v.y = transform.position.y;
			if(zCamera)
				position_v.z = Camera.main.transform.position.z;
			else
				position_v.z = transform.position.z;
			newChild.transform.position = position_v;
		}
		if(destroyThis_v)Destroy(this);
	}
}
