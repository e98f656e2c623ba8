/*
 * Hides the system mouse cursor when this object wakes.
 */
using UnityEngine;

public class esconderMouse : MonoBehaviour {
	void Awake () {
		Screen.showCursor = false;
	}
}
