/*
 * On first run (splash flag 0), saves half volumes and English, then sets the flag to 1.
 */
using UnityEngine;

public class setDefaultMusicSoundAndIdioma : MonoBehaviour {
	void Start () {
		if(mainData.getLoadPrimeiroSplash_f() == 0){
			
			mainData.setSaveVolumeMusic_f(0.5f);
			mainData.setSaveVolumeSFX_f(0.5f);
			mainData.setSaveIdioma_f("English");
			
			mainData.setSavePrimeiroSplash_f(1);
		}
	}
}
