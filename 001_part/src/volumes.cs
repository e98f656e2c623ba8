/*
 * Shows a 0 to 7 step volume bar for music or SFX. Start converts the saved level to steps.
 * changeCalcVolume_f lights that many segments, saves the level, updates the musica AudioSource
 * for music and instantiates audio_v. changeVolume_f steps the level with a 0.1 s lockout.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class volumes : MonoBehaviour {
	public Image[] volumes_v;
	public bool music_v;
	public int volumeMusic_v;
	public int volumeSFX_v;
	private bool blockChangeTemp;
	public GameObject audio_v;

	void Start () {
		float pMusic = proporcao.getProporcao_f(mainData.getLoadVolumeMusic_f(),0,1,0,7);
		float pSFX = proporcao.getProporcao_f(mainData.getLoadVolumeSFX_f(),0,1,0,7);

		if(music_v){
			// The cast truncates any fractional step.
			volumeMusic_v = (int)pMusic;
			changeCalcVolume_f(volumeMusic_v);
		} else {
			volumeSFX_v = (int)pSFX;
			changeCalcVolume_f(volumeSFX_v);
		}
	}

	/// <summary>
	/// Deactivating the object stops the unlock coroutine, which would leave the flag set.
	/// </summary>
	void OnEnable(){
		blockChangeTemp = false;
	}

	public void zeraVolumes_f(){
		for(int i = 0 ; i < volumes_v.Length ; i++){
			volumes_v[i].enabled = false;
		}
	}

	public void changeCalcVolume_f(int num){
		zeraVolumes_f();
		float pp = proporcao.getProporcao_f(num,0,7,0,1);
		// num must not exceed volumes_v.Length; segments 0 to num-1 are lit.
		for(int i = 0 ; i < num ; i++){
			volumes_v[i].enabled = true;
		}
		if(music_v){
			mainData.setSaveVolumeMusic_f(pp);
			if(GameObject.Find("musica")){
			GameObject.Find("musica").GetComponent<AudioSource>().volume = mainData.getLoadVolumeMusic_f();
			}
		} else {
			mainData.setSaveVolumeSFX_f(pp);
		}

		GameObject.Instantiate(audio_v);
	}

	IEnumerator blockChangeTemp_f(){
		blockChangeTemp = true;
		yield return StartCoroutine(CoroutineUtil.WaitForRealSeconds(0.1f));
		blockChangeTemp = false;
	}

	public void changeVolume_f(int num){

		if(blockChangeTemp){
			return;
		}

		// The lockout starts even when the step is then rejected at a bound.
		StartCoroutine(blockChangeTemp_f());
		// Up is blocked when the last segment is lit, and down when none are lit.
		if(num > 0 && volumes_v[volumes_v.Length-1].enabled){
			return;
		}

		if(num < 0 && !volumes_v[0].enabled){
			return;
		}

		if(music_v){
			volumeMusic_v = volumeMusic_v + num;
			changeCalcVolume_f(volumeMusic_v);
		} else {
			volumeSFX_v = volumeSFX_v + num;
			changeCalcVolume_f(volumeSFX_v);
		}
	}
}
