using UnityEngine;

/// <summary>
/// Start is empty, so this component does nothing on its own.
/// </summary>
public class carrierModfy : MonoBehaviour {
	private enemieAir_b enemieAir_s;
	// Use this for initialization
	void Start () {
	
	}
}
