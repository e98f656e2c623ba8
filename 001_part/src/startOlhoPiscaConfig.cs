/*
 * Sets the sprite to full opacity, then hides the renderer until something enables it.
 */
using UnityEngine;

public class startOlhoPiscaConfig : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{
		SpriteRenderer sprRende = GetComponent<SpriteRenderer>();
		Color clr = sprRende.color;
		clr.a = 1;
		sprRende.color = clr;
		sprRende.enabled = false;
	}
}
