/*
 * Turns each frame's touches into player input. The arrow buttons set the horizontal direction on
 * the controller. The jump button jumps when grounded and smashes when airborne. The attack button
 * raises press, hold and release flags. When swipFuncion_v is on, a vertical drag on the attack
 * button jumps (upward) or smashes (downward), and swiped_f briefly locks further swipes.
 */
using UnityEngine;
using System.Collections;

public class controlesIphone : MonoBehaviour {
 public playerControll PC_s;
 public player player_s;
 public GUITexture setaEs;
 public GUITexture setaDi;
 public GUITexture atack;
 public GUITexture jump;
public bool atackBegan_v;
public bool atackBeganAir_v;
public bool atackStationary_v;
public bool atackUp_v;
public bool atackUpAir_v;
public bool swipUp_v;
public bool swipFuncion_v;
 public float minSwipeDistY;
 private Vector2 startPos;
	private bool swiped_v;
	
	void Start () {
	}
	void Update () {
		
		if(enabled==false)return;
		// The direction is cleared every frame, so it is non-zero only while an arrow is touched.
		PC_s.ipn=0;
		for (int i = 0; i < Input.touchCount; i++){//verifica os toques
			Touch t = Input.GetTouch(i);
			//apenas Swip da tela a direita
			
			if(swipFuncion_v){
			
				if(	atack.HitTest(t.position)){
					switch (t.phase){
						case TouchPhase.Began:
						startPos = t.position;
						break;
						case TouchPhase.Moved:
							
						  // Only the y difference counts. For example, with minSwipeDistY 50, a
						  // drag from y 100 to y 160 gives 60, which is an up swipe.
						  float distance = (new Vector3(0, t.position.y, 0) - new Vector3(0, startPos.y, 0)).magnitude;
						  if (distance > minSwipeDistY)
						  {
							float sign = Mathf.Sign(t.position.y - startPos.y);
							if (sign > 0f)// Assim verificamos se o swipe e de baixo para cima
							{
								if(!PC_s.preparaSalto_v && PC_s.grounded_v && !swiped_v){
									PC_s.inputJump_f();
									StopCoroutine("swiped_f");
									StartCoroutine("swiped_f");
									atackStationary_v=false;
									// The return ends this frame's Update, so the remaining
									// touches and the button checks below are skipped.
									return;
								}
							}else if (sign < 0f && !swiped_v){// this means it's down swipe
								PC_s.inputSmash_f();
								StopCoroutine("swiped_f");
								StartCoroutine("swiped_f");
								atackStationary_v=false;
								return;
							}
						  }
					break;
					}
				}
			}
			
			
			if(setaEs.HitTest(t.position) && t.phase!=TouchPhase.Ended){
				PC_s.ipn=-1;
				player_s.touch_v=true;
			}
			
			if(setaDi.HitTest(t.position) && t.phase!=TouchPhase.Ended){
				PC_s.ipn=1;
				player_s.touch_v=true;
			}
			
			if(jump){
				if(jump.HitTest(t.position) && t.phase==TouchPhase.Began)
				{
					if(PC_s.grounded_v)PC_s.inputJump_f();
					else PC_s.inputSmash_f();
				}
			}
			
			if(atack.HitTest(t.position) && t.phase==TouchPhase.Began)
			{
				if(PC_s.grounded_v)atackBegan_v=true;
				else atackBeganAir_v=true;
			}
			if(atack.HitTest(t.position) &&  t.phase==TouchPhase.Ended){
				if(!swipUp_v){
					if(PC_s.grounded_v)atackUp_v=true;
					else atackUpAir_v=true;
				}
				else{
					swipUp_v=false;
				}
				
			}
			// This is recomputed for each touch, so the last touch in the list decides the value.
			if(atack.HitTest(t.position) &&  t.phase!=TouchPhase.Ended && t.phase!=TouchPhase.Began){
				atackStationary_v=true;
			}
			else atackStationary_v=false;
			
		}
	}
	 /// <summary>
	 /// swiped_v blocks swipes for 0.1 s. swipUp_v stays set until the next release on the attack
	 /// button consumes it.
	 /// </summary>
	 IEnumerator  swiped_f (){
		swipUp_v=true;
		swiped_v=true;
		yield return new WaitForSeconds(0.1F);
		swiped_v=false;
	}
}
