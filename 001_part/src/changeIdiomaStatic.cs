/*
 * Sets this object's Text to the string for the current mainData language when it is enabled.
 * Unless static_v is set, it also does so every frame.
 */
using UnityEngine;

public class changeIdiomaStatic : MonoBehaviour {

	private UnityEngine.UI.Text texto ;

	public string english_v;
	public string portugues_v;
	public string espanhol_v;
	public string alemao_v;
	public string frances_v;
	public string russo_v;
	public bool static_v;

	void OnEnable(){
		idioma_f();
	}
	void idioma_f()
		{
			texto = GetComponent<UnityEngine.UI.Text>();
		switch (mainData.getIdioma_f())
		{
		case "English":
			// The text is assigned only when it differs, so the same string is not rewritten each
			// frame. An unknown language leaves the text unchanged.
			if(texto.text!=english_v)texto.text = english_v;
			break;
		case "Portugues":
			if(texto.text!=portugues_v)texto.text = portugues_v;
			break;
		case "Espanhol":
			if(texto.text!=espanhol_v)texto.text = espanhol_v;
			break;
		case "Alemao":
			if(texto.text!=alemao_v)texto.text = alemao_v;
			break;
		case "Russo":
			if(texto.text!=russo_v)texto.text = russo_v;
			break;
		case "Frances":
			if(texto.text!=frances_v)texto.text = frances_v;
			break;
		}
	}
	// Update is called once per frame
	void Update () {
		if(static_v)return;
		idioma_f();
	}
}
