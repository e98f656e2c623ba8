using UnityEngine;

/// <summary>
/// Holds a playerControll reference and has no behavior of its own.
/// </summary>
public class colliderAtackPlayer : MonoBehaviour {

	public playerControll playerC_s;
	// Use this for initialization
	void Start () {
	
	}
}
