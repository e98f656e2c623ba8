/*
 * At Start, shows the easy hint for difficulty 0 or the normal hint for difficulty 1; any other
 * value leaves the text as it was.
 */
using UnityEngine;
using UnityEngine.UI;

public class sugestao : MonoBehaviour {
	public Text text_v;
	public string textoEasy_v, textoNormal_v;
	void Start () {
		if (mainData.getDifficulty_f () == 0) {
			text_v.text = textoEasy_v;
		}
		if (mainData.getDifficulty_f () == 1) {
			text_v.text = textoNormal_v;
		}
	}
}
