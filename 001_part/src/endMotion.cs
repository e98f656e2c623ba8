/*
 * Plays the ending: endPart1 and endPart2 start coroutines that fade from part1_v to part2_v, then
 * show the final screen and award the completion achievements before calling mainData_s.endGame_f.
 */
using UnityEngine;
using System.Collections;

public class endMotion : MonoBehaviour {

	fadeImage fade_s;
	public GameObject fade_v;
	public GameObject part1_v;
	public GameObject part2_v;
	public GameObject finalScreen_Easy_Normal_ig;
	public GameObject finalScreen_Easy_Normal_pt;
	public GameObject finalScreen_Easy_Normal_es;
	public GameObject finalScreen_Easy_Normal_al;
	public GameObject finalScreen_Easy_Normal_rs;
	public GameObject finalScreen_Easy_Normal_fr;
	public GameObject finalScreen_Hard;
	public achievments achievments_s;
	public mainData mainData_s;
	GameObject f;

	void endPart1(){
		StartCoroutine("part2Start");
	}

	void endPart2(){
		StartCoroutine("endMovie");
	}

	/// <summary>
	/// Destroys any earlier fade before making the next, so only one fade instance is kept; it is
	/// parented to the object named Canvas.
	/// </summary>
	private void instanceFade_f(bool destr, bool clarear, bool escurecer){
		if(f){
			Destroy(f);
		}
		f =  Instantiate(fade_v)as GameObject;
		f.transform.parent = GameObject.Find("Canvas").transform;
		f.GetComponent<RectTransform>().position = Vector3.zero;
		fade_s = f.GetComponent<fadeImage>();
		fade_s.escurecerOnStart_v = clarear;
		fade_s.clarearOnStart_v = escurecer;
		fade_s.destroyThisOnEnding_v =destr;
		
	}

	/// <summary>
	/// Two fades half a second apart, with the parts swapped right after the second one is created.
	/// </summary>
	private IEnumerator part2Start(){
				yield return new WaitForSeconds (2);
		instanceFade_f(false,true,false);
				yield return new WaitForSeconds (0.5f);
		instanceFade_f(false,false,true);
				part1_v.SetActive (false);
				part2_v.SetActive (true);
		}

	private IEnumerator endMovie(){
		yield return new WaitForSeconds (2);

		// Difficulty 2 shows the hard screen; otherwise the language string picks the screen, and
		// a language not listed here shows none.
		if(mainData.getDifficulty_f() != 2){
			if(mainData.getIdioma_f() == "English"){
				finalScreen_Easy_Normal_ig.SetActive(true);
			}
			
			if(mainData.getIdioma_f() == "Portugues"){
				finalScreen_Easy_Normal_pt.SetActive(true);
			}
			
			if(mainData.getIdioma_f() == "Espanhol"){
				finalScreen_Easy_Normal_es.SetActive(true);
			}
			
			if(mainData.getIdioma_f() == "Alemao"){
				finalScreen_Easy_Normal_al.SetActive(true);
			}
			if(mainData.getIdioma_f() == "Russo"){
				finalScreen_Easy_Normal_rs.SetActive(true);
			}
			if(mainData.getIdioma_f() == "Frances"){
				finalScreen_Easy_Normal_fr.SetActive(true);
			}
		}else{
			finalScreen_Hard.SetActive(true);
		}
		yield return new WaitForSeconds (0.8f);
		// These three checks are independent, so one run can unlock several achievements before
		// the game ends.
		if(mainData.getDifficulty_f() == 2){
			achievments.setFinishGameHard_f(1);
			achievments_s.notificacaoAch_f(17, null);
		}

		if(mainData.getHardCoreMode_f()){
			achievments.setFinishGameHardCore_f(1);
			achievments_s.notificacaoAch_f(0, null);
		}
		
		if(mainData.getTimeTrialMode_f()){
			achievments.setFinishGameTimeTriall_f(1);
			achievments_s.notificacaoAch_f(1, null);
		}

		mainData_s.endGame_f();
	}

}
