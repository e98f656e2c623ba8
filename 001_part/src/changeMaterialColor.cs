/*
 * Sets the material colour to cor when the object wakes.
 */
using UnityEngine;

public class changeMaterialColor : MonoBehaviour {

    public Color cor;

	void Awake () {
        renderer.material.color = cor;
	}
	
}
