/*
 * Each frame, mirrors whether img is shown onto the first two itemControle entries and the colors
 * of the listed images and texts.
 */
using UnityEngine;
using UnityEngine.UI;

public class easyConditionNoOthermode : MonoBehaviour {

	public Image img;
	public itemControle[] ic_s;
	public Color defaultTextColor_v;
	public Color inativeTextColor_v;
	public Color defaultColor_v;
	public Color inativeColor_v;
	public Image[] imgColor_v;
	public Text[] textColor_v;

	void Update () {
		// ic_s[0].inativo_v serves as the remembered state, so each branch runs only once per
		// change of img.enabled; showing the image also clears both temporary mode flags.
		if (img.enabled && !ic_s[0].inativo_v){
			ic_s[0].inativo_v = true;
			ic_s[1].inativo_v = true;
			imgColor_v[2].enabled = false;
			imgColor_v[5].enabled = false;
			changeColor_f(inativeColor_v,inativeTextColor_v);
			print("sem outros modos");
			mainData.setTimeTrialModeTemp_f(false);
			mainData.setHardCoreModeTemp_f(false);
		}
		
		if (!img.enabled && ic_s[0].inativo_v){
			ic_s[0].inativo_v = false;
			ic_s[1].inativo_v = false;
			changeColor_f(defaultColor_v,defaultTextColor_v);
		}
	}

	private void changeColor_f(Color cor, Color corTexto){
		for(int a = 0; a < imgColor_v.Length; a++){
			imgColor_v[a].color = cor;
		}
		for(int a = 0; a < textColor_v.Length; a++){
			textColor_v[a].color = corTexto;
		}
	}
}
