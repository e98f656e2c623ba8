using UnityEngine;

/// <summary>
/// Start is empty, so this component has no effect when it is added.
/// </summary>
public class testCameraSmassh : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
}
