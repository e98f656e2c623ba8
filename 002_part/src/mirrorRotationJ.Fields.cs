using UnityEngine;

// The fields of mirrorRotationJ, the other part of the partial class (as in mirrorRotation).
public partial class mirrorRotationJ
{
	public Transform target_v;
	public float dif;
	public float sens = 4;
}
