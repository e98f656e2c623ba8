/*
 * Without a Text assigned, it records the current full-screen flag, screen resolution and quality
 * level in mainData, saves them, loads them back and applies the loaded quality level. With a Text
 * assigned, it only shows the stored resolution each time it is enabled.
 */
using UnityEngine;
using UnityEngine.UI;

#region "CLASS"
public class loadResolution : MonoBehaviour
{
	public Text text_v;
	#region "VARIABLE_CLASS"

	#endregion

	#region "START"
	//-------------------------------------------
	//para criar a variavel
	private void Awake()
	{
		if(!text_v)
		{
			if(Screen.fullScreen==true)
				mainData.setFullScreen_f(1);
			if(Screen.fullScreen==false)
				mainData.setFullScreen_f(0);
		mainData.setRs_f(Screen.currentResolution.width,Screen.currentResolution.height);

		mainData.saveResolution_f();
		mainData.setGraphicLevel_f(UnityEngine.QualitySettings.GetQualityLevel());
		mainData.saveGraphicLevel_f();
		mainData.saveFullScreen_f();

		mainData.loadResolution_f();
		mainData.loadFullScreen_f();
		mainData.loadGraphicLevel_f();

			// Passing true also applies the expensive quality changes, such as anti-aliasing,
			// right away.
			UnityEngine.QualitySettings.SetQualityLevel(mainData.getGraphicLevel_f(),true);

		}

	}

	private void OnEnable()
	{
		if(text_v)
			text_v.text = mainData.getRx_f().ToString()+" X "+mainData.getRy_f().ToString();

	}
	#endregion
}
#endregion
