/*
 * Fills the key-binding labels at Start. An entry with a stored name shows that name. Otherwise
 * the label's current text is stored into mainData_s. The two axis labels use their stored
 * strings, with a "Joypad " prefix when the matching PlayerPrefs flag is 1.
 */
using UnityEngine;

public class carregarInputsInterface : MonoBehaviour{

	public GameObject axisRight_v;
	public GameObject axisLeft_v;
	public GameObject[] inputs_v;

	public mainData mainData_s;

	void Awake () {
	}
	void Start()
	{
		for(int i=0;i<inputs_v.Length;i++)
		{
			// Index i is shared by inputs_v, the stored interface names and
			// inputManager.keysNames_v, so the three must line up.
			if(mainData_s.getInputsKeyInterFace_f(i) != string.Empty)
			{
				if(inputs_v[i]!= null){
					inputs_v[i].transform.Find("txt").GetComponent<UnityEngine.UI.Text>().text = mainData_s.getInputsKeyInterFace_f(i);
				}
				if(mainData_s.GetComponent<inputManager>().keysNames_v[i] == "Dash"){
					// When single-button dash is 0, the Dash label shows a double-tap text in the
					// current language instead of the stored name. Languages not listed here keep
					// the stored name.
					if(mainData.getSingleButtonDash_f() == 0){
						if(mainData.getIdioma_f()=="English")inputs_v[i].transform.Find("txt").GetComponent<UnityEngine.UI.Text>().text = "Double Tap";
						if(mainData.getIdioma_f()=="Portugues")inputs_v[i].transform.Find("txt").GetComponent<UnityEngine.UI.Text>().text = "Double Tap";
						if(mainData.getIdioma_f()=="Espanhol")inputs_v[i].transform.Find("txt").GetComponent<UnityEngine.UI.Text>().text = "Doble Toque";
						if(mainData.getIdioma_f()=="Alemao")inputs_v[i].transform.Find("txt").GetComponent<UnityEngine.UI.Text>().text = "Doppelklick";
						if(mainData.getIdioma_f()=="Russo")inputs_v[i].transform.Find("txt").GetComponent<UnityEngine.UI.Text>().text = "Двойное касание";
						if(mainData.getIdioma_f()=="Frances")inputs_v[i].transform.Find("txt").GetComponent<UnityEngine.UI.Text>().text = "Double-cliquez";
						if(i==7){
							print(mainData.getSingleButtonDash_f());
						}
					}
				}
			}
			else
			{
				// With no stored name, the label's scene text becomes the stored value, so later
				// loads show it.
				if(inputs_v[i]!=null)mainData_s.setInputsKeyInterFace_f(i,inputs_v[i].transform.Find("txt").GetComponent<UnityEngine.UI.Text>().text);
			}
		}
		//debuga JOYPAD
		if(mainData_s.getAxisLeftInterface_f() != string.Empty )
		{
			if(PlayerPrefs.GetInt("joypadAxisLeft")==1){
				axisLeft_v.transform.Find("txt").GetComponent<UnityEngine.UI.Text>().text = "Joypad "+mainData_s.getAxisLeftInterface_f();
			}
			else{
				axisLeft_v.transform.Find("txt").GetComponent<UnityEngine.UI.Text>().text = mainData_s.getAxisLeftInterface_f();
			}
		}
		if(mainData_s.getAxisRightInterface_f() != string.Empty)
		{
			if(PlayerPrefs.GetInt("joypadAxisRight")==1){
				axisRight_v.transform.Find("txt").GetComponent<UnityEngine.UI.Text>().text = "Joypad "+mainData_s.getAxisRightInterface_f();
			}
			else{
				axisRight_v.transform.Find("txt").GetComponent<UnityEngine.UI.Text>().text = mainData_s.getAxisRightInterface_f();
			}
		}
	}
}
