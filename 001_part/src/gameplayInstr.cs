/*
 * Shows the instruction panels in instr_v one at a time while game time is paused. It advances on
 * a release of Attack or Cancel, or a press of the Cancel or Select button. At some steps it hides
 * eu_v and resumes play instead; when the object is enabled again, OnEnable pauses again and
 * carries on from currentInstr_v. After enabling and after each step, a one-second real-time block
 * keeps a single press from skipping several panels. Disabling reports the step reached to
 * mainGamePlay on the object named "main".
 */
using UnityEngine;
using System.Collections;

public class gameplayInstr : MonoBehaviour {
/******************************************************************************/
/*  Referências                                                               */
/******************************************************************************/
private	mainGamePlay		main_s;
public	inputManager		inputManager_s;
public	GameObject[]		instr_v;
public	GameObject			eu_v;
	
/******************************************************************************/
/*  Variáveis Internas                                                        */
/******************************************************************************/
	private bool[]		stop_v;
	private bool[]		continue_v;
	private int 		currentInstr_v;
	private bool		blockStart_v = true;

/******************************************************************************/
/*  Awake                                                                     */
/******************************************************************************/
	void Awake () {
		main_s = GameObject.Find("main").GetComponent<mainGamePlay>();
	}
	
/******************************************************************************/
/*  Start                                                                     */
/******************************************************************************/
	void Start () {
		// Seven slots; stop_v is true only at 2 and 5, and continue_v is its inverse.
		stop_v = new bool[7];
		continue_v = new bool[7];
		
		stop_v[0] = false;
		stop_v[1] = false;//...pular
		stop_v[2] = true;//...jogar soco
		stop_v[3] = false;//...mudar de direção
		stop_v[4] = false;//...correr
		stop_v[5] = true;//...cancel
		stop_v[6] = false;
		
		for(int a = 0 ; a < stop_v.Length ; a++){
			continue_v[a] = !stop_v[a];
		}
	}
	
/******************************************************************************/
/*  OnEnable                                                                  */
/******************************************************************************/
	void OnEnable () {
		zera(-1);
		// blockStart waits through CoroutineUtil.WaitForRealSeconds because WaitForSeconds counts
		// scaled time, which does not advance at a time scale of 0.
		Time.timeScale = 0;
		blockStart_v = true;
		StartCoroutine("blockStart");
	}
	
	void OnDisable () {
		main_s.updadeCurrentInstrucoes_f(currentInstr_v);
	}
/******************************************************************************/
/*  blockStart                                                                */
/******************************************************************************/
	IEnumerator blockStart(){
		blockStart_v = true;
		yield return StartCoroutine(CoroutineUtil.WaitForRealSeconds(1f));
		blockStart_v = false;
	}
	
/******************************************************************************/
/*  Seter Current Instruction                                                 */
/******************************************************************************/
	public void setCurrent_f(int evt){
		currentInstr_v = evt;
	}
	
	
/******************************************************************************/
/*  Exit Instructions                                                         */
/******************************************************************************/
	void Update () {
		if(blockStart_v) return;
		if(	Input.GetKeyUp(inputManager_s.getCodeKeyBoard_f("Attack")) ||
			Input.GetKeyUp(inputManager_s.getCodeKeyJoyPad_f("Attack")) ||
			Input.GetKeyUp(inputManager_s.getCodeKeyBoard_f("Cancel"))||
			Input.GetKeyUp(inputManager_s.getCodeKeyJoyPad_f("Cancel")) ||
			Input.GetButtonDown("Cancel") ||
			Input.GetButtonDown("Select")
		){
			nextInstr();
		}
	}
	
/******************************************************************************/
/*  Next Function Instructions                                                */
/******************************************************************************/
	void nextInstr(){
		// Every step restarts the block, so input is ignored for another real second.
		StopCoroutine("blockStart");
		StartCoroutine("blockStart");
		
		currentInstr_v++;
		
		//...Stop the game
		if(currentInstr_v < stop_v.Length){
			// Trace: advancing from 1 to 2 finds stop_v[2] true and continue_v[2] false. It hides
			// eu_v, resumes time and sets continue_v[2], leaving the panels untouched. On the next
			// enable, panel 2 shows, and the next press moves on to 3 through zera.
			if(stop_v[currentInstr_v] && !continue_v[currentInstr_v]){
				eu_v.SetActive(false);
				Time.timeScale = 1;
				continue_v[currentInstr_v] = true;
				return;
			}
		}else{
			eu_v.SetActive(false);
			Time.timeScale = 1;
		}
		
		//...inzera arrow
		if(currentInstr_v == 1 || currentInstr_v == 3 || currentInstr_v == 4 || currentInstr_v == 6){
			if(currentInstr_v == 1){
				zera(0);
			}
			if(currentInstr_v == 3 || currentInstr_v == 4){
				zera(2);
			}
			if(currentInstr_v == 6){
				zera(5);
			}
		}else{
			zera(-1);
		}
	}
	
/******************************************************************************/
/*  Zera                                                                      */
/******************************************************************************/
	void zera(int noFalse){
		for(int a = 0 ; a < instr_v.Length ; a++){
			if(a != currentInstr_v){
				if(a != noFalse) instr_v[a].SetActive(false);
			}else{
				instr_v[a].SetActive(true);
			}
		}
	}
}
