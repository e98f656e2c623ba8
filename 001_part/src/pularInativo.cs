/*
 * Holds an itemControle field and has empty Start and Update callbacks.
 */
using UnityEngine;

public class pularInativo : MonoBehaviour {
	private itemControle ic_s;

	void Start () {
	}
	
	void Update () {
	}
}
