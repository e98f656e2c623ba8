using UnityEngine;

public class desviaSelecao : MonoBehaviour {


	// Use this for initialization
	void Start () {
	
	}


	/// <summary>
	/// Prints the sprite colour on every physics step.
	/// </summary>
	void FixedUpdate () {

		print (GetComponent<SpriteRenderer>().color);
		
	}



}
