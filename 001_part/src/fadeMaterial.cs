/*
 * Moves the renderer material's alpha at vel_v per second, toward maxFade_v when aparece_v is set
 * and toward minFade_v otherwise. It runs only after Start, start_f or config_f has set action_v.
 */
using UnityEngine;

public class fadeMaterial : MonoBehaviour {
/******************************************************************************/
/*  Variáveis Internas                                                        */
/******************************************************************************/
private Color cor;
public  float vel_v;
public	float minFade_v;
public	float maxFade_v;
public	bool  aparece_v;
public	bool  actionOnStart_v;
/// <summary>
/// Gates Update; start_f sets it, and it is cleared on the first frame that finds the target
/// reached.
/// </summary>
private bool  action_v;

	void Start () {
		if(actionOnStart_v) start_f();
	}
/******************************************************************************/
/*  Configurator                                                              */
/******************************************************************************/
	public void config_f(float vel, float minFade, float maxFade, bool aparece, float colorAlpha){
		vel_v		= vel;
		minFade_v	= minFade;
		maxFade_v	= maxFade;
		aparece_v	= aparece;
		
		//...config start color
		Color coInit	= renderer.material.color;
		coInit.a		= colorAlpha;
		renderer.material.color = coInit;
		
		start_f();
	}

	public void start_f(){
		action_v = true;
	}

/******************************************************************************/
/*  Action                                                                    */
/******************************************************************************/
	void Update () {
		if(!action_v) return;
		
		cor = renderer.material.color;
		if(aparece_v == true){//aparece
			// Alpha is not clamped, so the last step can pass the target by up to one frame of
			// vel_v before the next frame stops the fade.
			if(cor.a < maxFade_v){
				cor.a += vel_v * Time.deltaTime;
			}else{
				action_v = false;
			}
		}else{//some
			if(cor.a > minFade_v){
				cor.a -= vel_v * Time.deltaTime;
			}else{
				action_v = false;
			}
		}
		renderer.material.color = cor;
	}
}
