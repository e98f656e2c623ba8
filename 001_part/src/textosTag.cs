/*
 * Static textPopup_f writes a fixed bold objective message in Portuguese, containing a newline and
 * a tab, into the given UI Text.
 */
using UnityEngine;
using UnityEngine.UI;

public class textosTag : MonoBehaviour {
	//amarelo
	public string codigoAmarelo_v = string.Empty;
	
	//branco
	public string codigoBranco_v = string.Empty;

	public static void textPopup_f(Text texto){
		texto.text = "<b>Seu objetivo é destruir esse Microbião Dumal.\nVocê precisa usar o Super Ultra Hyperbolic Attack\t(ou só SUHA) " +
			"para causar dano nele!</b>";
	}
	void Update () {

	}
}
