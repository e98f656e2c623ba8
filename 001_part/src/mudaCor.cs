/*
 * Sets this object's own material color to cor once at start.
 */
using UnityEngine;

public class mudaCor : MonoBehaviour {
	public Color cor;
	void Start() {
		renderer.material.color=cor;
	}
}
