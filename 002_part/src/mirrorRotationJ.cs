/*
 * Each physics step moves this object's rotation z component toward target_v's by a fraction of
 * their gap, scaled by sens and frame time, then copies target_v's w component directly.
 */
using System;
using UnityEngine;

[Serializable]
public partial class mirrorRotationJ : MonoBehaviour
{
	public mirrorRotationJ()
	{
	}

	public virtual void Start()
	{
	}

	public virtual void FixedUpdate()
	{
		dif = transform.rotation.z - target_v.rotation.z;
		// With dif 0.2, sens 5 and a 0.02 step, z moves 0.02 toward the target.
		float num = transform.rotation.z - dif * sens * Time.deltaTime;
		Quaternion quaternion = transform.rotation;
		quaternion.z = num;
		transform.rotation = quaternion;
		num = target_v.transform.rotation.w;
		quaternion = transform.rotation;
		quaternion.w = num;
		transform.rotation = quaternion;
	}

	public virtual void Main()
	{
	}
}
