/*
 * Turns this object a little each frame toward the Player-tagged object, or toward a target given
 * to setTarget_f. It builds the rotation that would point its up axis, or its right axis, at the
 * target. Then it moves each quaternion component toward that rotation.
 */
using UnityEngine;

#region"CLASS"

public class lookPlayer : MonoBehaviour
{
	#region "VARIABLE_GLOBAL"
	#endregion

	#region "VARIABLE_CLASS"
	Transform target_v;
	public float rotationZLimitDi_v,rotationZLimitEs_v;
	public Quaternion rotacaoRef;

	#endregion

	#region "VARIABLE_USER"
	//--------------------
	public float sensR  = 2;
	public bool transformUp_v = true;
	public bool transformRigth_v = false;

	#endregion

	#region"DEFINE"
	#endregion

	#region"EVENTS"	
	//START
	//============================
	void Start ()
	{
		target_v =GameObject.FindWithTag("Player").transform;

	}
	//--------------------------------------------------
	public void setTarget_f(Transform evt)
	{
		target_v=evt;
	}
	//====================================
	//UPDATE
	void Update ()
	{
		if(!target_v)
			return;

		if(!enabled)
			return;
		
		Vector3 angulo = target_v.position - transform.position;
		// FromToRotation from the current axis to the target direction, multiplied onto the
		// current rotation, gives the rotation whose chosen axis points at the target. If both
		// flags are false, rotacaoRef keeps its last value.
		if(transformUp_v==true)
			rotacaoRef  = Quaternion.FromToRotation(transform.up, angulo) * transform.rotation;
		else if(transformRigth_v==true)
				rotacaoRef  = Quaternion.FromToRotation(transform.right, angulo) * transform.rotation;
		
		
		Vector4 diferenca = new Vector4();
		diferenca.x = transform.rotation.x - rotacaoRef.x;
		diferenca.y = transform.rotation.y - rotacaoRef.y;
		diferenca.z = transform.rotation.z - rotacaoRef.z;
		diferenca.w = transform.rotation.w - rotacaoRef.w;
	
	
		
		// Each component moves by its gap times sensR*deltaTime. For example, with sensR 2 at 60
		// fps it closes about 3.3% of the remaining gap per frame, so the turn slows as it nears
		// the target.
		Quaternion quat = transform.rotation;
		quat.x -= diferenca.x*sensR*Time.deltaTime;
		quat.y -= diferenca.y*sensR*Time.deltaTime;
		quat.z -= diferenca.z*sensR*Time.deltaTime;
		quat.w -= diferenca.w*sensR*Time.deltaTime;
		
			
		
		transform.rotation = quat;

	}
	#endregion	
}
#endregion
