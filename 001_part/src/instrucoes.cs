/*
 * Once no object named "fade" exists, waits for the attack key on keyboard or joypad, or a new
 * touch. It then hides the instructions, restores main_s.timeScale_v and tells main_s they have
 * ended. One second later it enables the controls and destroys itself.
 */
using UnityEngine;
using System.Collections;

public class instrucoes : MonoBehaviour {
	public controlesIphone controlesIphone_s;
	public mainGamePlay main_s;
	public playerControll PC_s;
	public mainData mainData_s;

	void Start () {
	}
	
	void Update () {
		if(main_s.mode_v == 0){
			return;
		}
		if(GameObject.Find("fade") == null && GetComponent<SpriteRenderer>().enabled == true){
			if(Input.GetKeyDown(main_s.inputManager_s.getCodeKeyBoard_f(inputManager.getAttack())) || Input.GetKeyDown(main_s.inputManager_s.getCodeKeyJoyPad_f(inputManager.getAttack())) || (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Began)){
				// Hiding the sprite makes the check above fail, so input during the one-second
				// wait is not handled twice.
				renderer.enabled = false;
				Time.timeScale = main_s.timeScale_v;
				StartCoroutine(startControll_f());
				main_s.setInstuindo_f(false);
				main_s.instrucoesExit_f();
			}
		}
	}
	
	IEnumerator startControll_f(){
		yield return new WaitForSeconds(1);
		if(main_s.mobile_v){
			controlesIphone_s.enabled = true; 
		}      
		PC_s.enabled = true;         
		Destroy(this.gameObject); 
	}
}
