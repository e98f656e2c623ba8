/*
 * Each enable spawns a copy of obj_v at pointPosition_v under parent_v, and each disable destroys
 * that copy.
 */
using UnityEngine;

public class roundyEspinhosEnable : MonoBehaviour {
	public MonoBehaviour levaForScr_s;
	
	public GameObject    obj_v;
	public Transform     pointPosition_v;
	public Transform     parent_v;

	private GameObject  obj_a;

	void OnEnable()
	{
		obj_a = Instantiate(obj_v,pointPosition_v.position, Quaternion.identity) as GameObject;
		obj_a.transform.parent = parent_v;
		obj_a.active = true;
	}

	void OnDisable()
	{
		Destroy(obj_a.gameObject);
	}
}
