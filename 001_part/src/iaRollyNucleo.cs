/*
 * Switches a roller between lowered and raised on a timer, playing the matching animation and
 * setting levaHit_s.animatorDano_v and soLevaSmashAttack_v to match. mudaRolo_f restarts itself
 * after each pass. FixedUpdate also restarts it while levaHit_s reports damage, so a hit delays
 * the next switch.
 */
using UnityEngine;
using System.Collections;

public class iaRollyNucleo : MonoBehaviour {
	
/******************************************************************************/
/*  Referências                                                               */
/******************************************************************************/
public	Animator		ant_v;
public	levaHit			levaHit_s;
	
/******************************************************************************/
/*  VAriáveis internas                                                        */
/******************************************************************************/
public	float	timeRoloEspinhos_v;
public	bool	started_v;
public	bool	levantado_v;
public	GameObject	collider1_v;
public	GameObject	collider2_v;

/******************************************************************************/
/*  Start                                                                     */
/******************************************************************************/
	void Start () {
		StartCoroutine("mudaRolo_f");
		levaHit_s.enabled = true;
	}

/******************************************************************************/
/*  Muda Rolo                                                                 */
/******************************************************************************/
	IEnumerator mudaRolo_f(){
		// Only the first pass waits 0.3 seconds and activates both colliders; every later pass
		// waits timeRoloEspinhos_v.
		if(started_v){
			yield return new WaitForSeconds(timeRoloEspinhos_v);
		}else{
			started_v = true;
			yield return new WaitForSeconds(0.3f);
			collider1_v.active = true;
			collider2_v.active = true;
		}
		
		//...cenarios normais
		if(!levaHit_s.getLevaDano_f()){
			levantado_v = !levantado_v;
			if(!levantado_v){
				ant_v.Play("abaixaRolo");
				levaHit_s.animatorDano_v = "hit";
				levaHit_s.soLevaSmashAttack_v = true;
			}else{
				ant_v.Play("levantaRolo");
				levaHit_s.animatorDano_v = "hitRoloLevantado";
				levaHit_s.soLevaSmashAttack_v = false;
			}
		}
		
		StopCoroutine("mudaRolo_f");
		StartCoroutine("mudaRolo_f");
	}

/******************************************************************************/
/*  Action                                                                    */
/******************************************************************************/
	void FixedUpdate () {
		// Restarting on every physics step while damaged keeps the wait from ending. The next
		// switch comes a full timeRoloEspinhos_v after damage stops being reported.
		if(levaHit_s.getLevaDano_f()){
			StopCoroutine("mudaRolo_f");
			StartCoroutine("mudaRolo_f");
		}
	}
}
