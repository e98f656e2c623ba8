/*
 * Returns porcentagemVersion_v or porcentagemVersion2_v once the PlayerPrefs wave value reaches
 * waveLimit_v, otherwise 0; a missing key reads as 0.
 */
using UnityEngine;

public class versaoFortePorWave : MonoBehaviour {
	public int waveLimit_v;
	public float porcentagemVersion_v;
	public float porcentagemVersion2_v;

	public float getPorcent1_f(){
		if(PlayerPrefs.GetInt("wave") >= waveLimit_v){
			return porcentagemVersion_v;
		} else {
			return 0;
		}
	}

	public float getPorcent2_f(){
		if(PlayerPrefs.GetInt("wave") >= waveLimit_v){
			return porcentagemVersion2_v;
		} else {
			return 0;
		}
	}
}
