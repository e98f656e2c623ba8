/*
 * Reads a scene name that an earlier scene stored in PlayerPrefs under "carregarCena" and loads
 * that scene asynchronously. While it loads, the progress is tracked as a whole-number percentage.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Collections.Generic;
public class Loading : MonoBehaviour {
	
	
	public Text textoLoad_v;
	string cenaACarregar;
	bool mostrarCarregamento;
	int progresso;
	
	
	void Start(){
		
		
		StartCoroutine("start_f");
		
	}
	
	
	IEnumerator start_f(){
		
		
		// The short delay lets this scene start before the next load begins.
		yield return new WaitForSeconds(0.1f);
		
		
		cenaACarregar = PlayerPrefs.GetString("carregarCena");
		StartCoroutine(CenaDeCarregamento(cenaACarregar));
		
	}
	
	
	IEnumerator CenaDeCarregamento(string cena){
		
		
		mostrarCarregamento = true;
		
		
		AsyncOperation carregamento = Application.LoadLevelAsync(cena);
		while(!carregamento.isDone){
			
			
			// The 0 to 1 fraction becomes a percentage: progress 0.45 gives 45.
			progresso = (int)(carregamento.progress*100f);
			
			
			yield return null;
			
			
		}
		print("end Loading");
			
		
	}
}
