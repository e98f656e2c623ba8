/*
 * Each time it is enabled, waits 0.01 seconds through CoroutineUtil.WaitForRealSeconds and then
 * describes the look stored in the waitSkin PlayerPrefs key. It colors button0 and the optional
 * button1 white or grey, and writes an unlock hint in English or Portuguese to txt_v.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class showLookName : MonoBehaviour {
	public Text txt_v;

	string texto;
	int numWave;

	//buttons
	GameObject bt0;
	GameObject bt1;

	Color defaultColor_v  = new Color(1,1,1,1);
	Color inativeColor_v  = new Color(0.4f,0.4f,0.4f,1f);

	void Start () {
	}

	void OnEnable ()
	{
		StartCoroutine(check_f());
	}

	IEnumerator check_f()
	{
		yield return StartCoroutine(CoroutineUtil.WaitForRealSeconds(0.01f));

		// numWave is the look's wave plus one; for Real it keeps its earlier value, because the
		// text then names the nucleo instead.
		if(looksData.getLooksNames_f(PlayerPrefs.GetInt("waitSkin")) != "Real")
		{
			numWave = looksData.getWaveLook(PlayerPrefs.GetInt("waitSkin"));
			numWave ++;
		}

		bt0 = transform.Find("button0").gameObject;

		if(transform.Find("button1"))
		{
			bt1 = transform.Find("button1").gameObject;
		}

		// Buttons turn grey unless getSaveForNum_f returns exactly 1; the button, txtButton and
		// select children of each button are recolored.
		if(looksData.getSaveForNum_f(PlayerPrefs.GetInt("waitSkin")) != 1)
		{
			bt0.transform.Find("button").GetComponent<Image>().color = inativeColor_v;

			bt0.transform.Find("txtButton").GetComponent<Text>().color = inativeColor_v;

			bt0.transform.Find("select").GetComponent<Image>().color = inativeColor_v;
			
			if(bt1)
			{
				bt1.transform.Find("button").GetComponent<Image>().color = inativeColor_v;

				bt1.transform.Find("txtButton").GetComponent<Text>().color = inativeColor_v;

				bt1.transform.Find("select").GetComponent<Image>().color = inativeColor_v;
			}
		}else{
			bt0.transform.Find("button").GetComponent<Image>().color = defaultColor_v;

			bt0.transform.Find("txtButton").GetComponent<Text>().color = defaultColor_v;

			bt0.transform.Find("select").GetComponent<Image>().color = defaultColor_v;

			if(bt1)
			{
				bt1.transform.Find("button").GetComponent<Image>().color = defaultColor_v;
				
				bt1.transform.Find("txtButton").GetComponent<Text>().color = defaultColor_v;
				
				bt1.transform.Find("select").GetComponent<Image>().color = defaultColor_v;
			}
		}

		string waitSkinName = looksData.getLooksNames_f(PlayerPrefs.GetInt("waitSkin"));

		if(mainData.getIdioma_f() == "English"){
			if(waitSkinName != "Real")
			{
				texto = "Get to wave "+numWave;
			}else{
				texto = "Get to the nucleo.";
			}
		}else{
			if(waitSkinName != "Real")
			{
				texto = "Chegue até a wave "+numWave;
			}else{
				texto = "Chegue no núcleo.";
			}
		}

		// The Normal look shows no hint at all.
		if(waitSkinName == "Normal")
		{
			texto = string.Empty;
		}

		// The text is assigned only when it differs.
		if(txt_v.text != texto)
		{
			txt_v.text = texto;
		}
	}
}
