/*
 * Finds the object tagged target_v at Start, then every frame snaps this object's rotation so that
 * its down axis (negative up) points straight at it.
 */
using UnityEngine;
using UnityEngine.UI;

public class lookTarget : MonoBehaviour {
	public string target_v;
	public Transform obj;
	
	// "START"
	void Start (){
		obj = GameObject.FindWithTag(target_v).transform;
	}
	//--------------------------------------
	// "UPDATE"
	void Update ()
	{
		Quaternion quat_v;
		
		Vector3 angulo = obj.position - transform.position;
		
		quat_v  = Quaternion.FromToRotation(-transform.up, angulo) * transform.rotation;
		
			
		
		transform.rotation = quat_v;
		
	}
}
