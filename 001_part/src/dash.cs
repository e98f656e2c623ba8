/*
 * Detects dash input, either a single dash button or a double tap on the horizontal axis, and
 * starts the dash on pc_s; the dash move and punch then move forward through public event methods
 * such as startDashMoveEvent_f, dashPunchColliderStart_f and endDashAnEvent_f. blockTempDash_v
 * blocks new input from the moment a dash starts until countDownDash_v seconds after
 * endDashAnEvent_f, or until cancelDash_f clears it. Immunity granted for the move is tracked in
 * immunePlayerForDash_v so that only immunity given here is removed later.
 */
using UnityEngine;
using System.Collections;

public class dash : MonoBehaviour {

	public  playerControll 		pc_s;
	public float  	countDownDash_v		= 0.1f;
	public float  	sensDashControll_v	= 0.2f;

	private bool 	timeSensDashActive_v;
	private bool 	countedSideKeyDash_di;
	/// <summary>
	/// Tap counters: the right one counts up, the left one counts down, and each drops to zero when
	/// the other side is tapped or the sensitivity window runs out.
	/// </summary>
	private int 	countSideKeyDash_di;
	private bool 	countedSideKeyDash_es;
	private int 	countSideKeyDash_es;
	private bool  	dashMove_v;
	private bool 	dashMoveAir_v;
	private bool	drillUpKey_v;
	private bool 	dashFeito_v;
	private bool  	blockTempDash_v;
	public float 	forceDash_v 		= 30000;
	public float 	forceDashPunch_v 	= 400;
	public float 	forceDashPunchAir_v = 4;
	public float 	limitDashAirDistance_v;
	public inputManager 	inputManager_s;
	public GameObject 		dashPunchCollider_v;
	public Transform 		pointStartEffect_v;
	public GameObject 		effectPunch_v   ;
	private bool 			immunePlayerForDash_v;
	private Vector3  		scPunch;
	private bool 			recuperaDashAir_v;

	public void setDrillUpKey(bool evt){
		drillUpKey_v = evt;
	}

	public bool getDrillUpKey(){
		return drillUpKey_v;
	}

	public bool getDashFeito_f(){
		return dashFeito_v;
	}

	public void setDashFeito_f(bool evt){
		dashFeito_v = evt;
	}

	/// <summary>
	/// Clearing both counters means the next dash needs two fresh taps.
	/// </summary>
	private void startDashInput_f(){
		blockTempDash_v = true;
		pc_s.setDash_f(true);
		pc_s.dashCancelAttaks_f ();
		countSideKeyDash_es = 0;
		countSideKeyDash_di = 0;
		StartCoroutine(endDash_f ());
	
	}

	/// <summary>
	/// If the dash move is still active 0.4 s after the input, endDashMoveAirEvent_f runs;
	/// dashMove_v itself stays set.
	/// </summary>
	private IEnumerator endDash_f(){
		yield return new WaitForSeconds(0.4f);
		if(dashMove_v){
			endDashMoveAirEvent_f();
			endDash_f ();
		}
	}


	void Update () {

	
		if(mainData.getEnding_f()){
			return;
		}

		if(blockTempDash_v){
			return;
		}

		if(dashMove_v){
			return;
		}

		if(pc_s.getDiveSmashPluss_f()){
			return;
		}

		if(pc_s.ladingSmash_v){
			return;
		}

		// Airborne with no air dash left, so no dash can start.
		if(pc_s.player_s.mainData_s.getDashAir_f() == 0 && !pc_s.grounded_v){
			return;
		}

		if ((dashMove_v  || pc_s.getDash_f())){
			return;
		}	

		
		if (Time.timeScale == 0){
			return;
		}	


		if (!pc_s.enabled){
			return;
		}	

		if(pc_s.gravidade_s.dis <= limitDashAirDistance_v && !pc_s.grounded_v){
			return;
		}


		if(pc_s.getUsingPower_f() && pc_s.atacando_v && !pc_s.getUsingAsteroid_f() ){
			return;
		}


		// In single-button mode the double-tap logic below is skipped.
		if(mainData.getSingleButtonDash_f() == 1){
			if (Input.GetKeyDown(inputManager_s.getCodeKeyBoard_f(inputManager.getDash()) ) || Input.GetKeyDown(inputManager_s.getCodeKeyJoyPad_f(inputManager.getDash()) )){
				startDashInput_f();
			}
			return;
		}


		// An axis inside ±0.3 counts as released, which rearms both sides so the next push counts
		// as a new tap.
		if(pc_s.getMovePlayerAxis_f() < 0.3f && pc_s.getMovePlayerAxis_f() > -0.3f ){
			countedSideKeyDash_es = false;
			countedSideKeyDash_di = false;
		}


		// Each push to the right counts once until the axis returns to neutral, and it restarts
		// the sensDashControll_v window. Example: right, neutral, right within 0.2 s gives a count
		// of 2 and a dash; if the window ends in between, the count is back to 0.
		if (pc_s.getMovePlayerAxis_f() >= 0.3f && !countedSideKeyDash_di){
			if(countSideKeyDash_di <0){
				countSideKeyDash_di = 0;
			}
			countedSideKeyDash_di = true;
			countSideKeyDash_di++;
			countedSideKeyDash_es = false;
			countSideKeyDash_es = 0;
			// StopCoroutine with a string only stops coroutines started with a string, so this
			// coroutine is started by name at both call sites.
			StopCoroutine("timeSensDashActive_f");
			StartCoroutine("timeSensDashActive_f");
		}

		if(countSideKeyDash_di >= 2){
			// When strong_v is set, facing is forced to the dash side before the dash starts.
			if(pc_s.strong_v){
				pc_s.setBlockVira_f(false);
				pc_s.direcao_v = "di";
				pc_s.updateDirection();
			}
			startDashInput_f();
		}
		

		if (pc_s.getMovePlayerAxis_f() <= -0.3f && !countedSideKeyDash_es){
			if(countSideKeyDash_es>0){
				countSideKeyDash_es = 0;
			}
			countedSideKeyDash_es = true;
			countSideKeyDash_es--;
			countedSideKeyDash_di = false;
			countSideKeyDash_di = 0;
			StopCoroutine("timeSensDashActive_f");
			StartCoroutine("timeSensDashActive_f");
		}

		if(countSideKeyDash_es <= -2){
			if(pc_s.strong_v){
				pc_s.setBlockVira_f(false);
				pc_s.direcao_v = "es";
				pc_s.updateDirection();
			}
			startDashInput_f();
		}

	}

	public void dashPunchColliderStart_f(){
		// Stops a second effect from spawning while the punch collider is already active.
		if(dashPunchCollider_v.active) return;
		GameObject eff = Instantiate(effectPunch_v,pointStartEffect_v.transform.position,transform.rotation) as GameObject;
		eff.transform.FindChild("an").GetComponent<anDashEffect>().dash_s = this;
		eff.transform.parent = transform;
		scPunch = eff.transform.localScale;
		scPunch.x *=  pc_s.getDirectionNum_f();
		eff.transform.localScale = scPunch;
		dashPunchCollider_v.active = true;
		dashPunchCollider_v.transform.FindChild("dashPunch").GetComponent<colliderBroca>().start_f ();
		// The x scale is made positive, then multiplied by the direction number; with a direction
		// number of -1, both 1.5 and -1.5 become -1.5.
		float sca = dashPunchCollider_v.transform.localScale.x;
		if(sca<0){
			sca *= -1;
		}
		Vector3 scaSave = dashPunchCollider_v.transform.localScale;
		sca *= pc_s.getDirectionNum_f();
		scaSave.x = sca;
		dashPunchCollider_v.transform.localScale = scaSave;
		// Dash immunity ends as soon as the punch collider starts.
		endDashImmune_f();

	}

	public void dashPunchColliderEnd_f(){
		dashPunchCollider_v.active = false;
	}

	/// <summary>
	/// If no second tap comes before this window ends, both tap counts return to zero.
	/// </summary>
	private IEnumerator timeSensDashActive_f(){
		timeSensDashActive_v = true;
		yield return new WaitForSeconds(sensDashControll_v);
		timeSensDashActive_v = false;
		countSideKeyDash_es = 0;
		countSideKeyDash_di = 0;
	}

	
	public void endDashAnEvent_f(){
		pc_s.setDash_f(false);
		pc_s.dashCancelAttaks_f ();
		StopCoroutine("endBlockTempDash_f");
		StartCoroutine("endBlockTempDash_f");
	}

	private IEnumerator endBlockTempDash_f(){


		yield return new WaitForSeconds(countDownDash_v);
		blockTempDash_v = false;


	}

	public void cancelDashPunch_f(){
		pc_s.cancelDashPunch_f ();
	}

	public void endDashMoveEvent_f(){
		dashMove_v = false;
	}

	public void endDashMoveAirEvent_f(){
		recuperaDashAir_v = true;
		StopCoroutine("recuperaDashAir_f");
		StartCoroutine("recuperaDashAir_f");
		dashMoveAir_v = false;
	}

	private IEnumerator recuperaDashAir_f(){
		yield return new WaitForSeconds(0.2f);
		recuperaDashAir_v = false;
	}

	public bool getRecuperaDashAir_f(){
		return recuperaDashAir_v;
	}
	
	public void endDashImmune_f(){
		pc_s.airAtacado_v = false;
		if(immunePlayerForDash_v){
			pc_s.immuneDano_v = false;
			pc_s.defaultLayer_f();
			immunePlayerForDash_v = false;
		}
	}

	/// <summary>
	/// Immunity is granted and flagged as owned only when the player was not already immune, so
	/// ending the dash does not remove immunity from another source.
	/// </summary>
	public void startDashMoveEvent_f(){
		dashMove_v = true;
		if(!pc_s.grounded_v){
			dashMoveAir_v = true;
		}
		if(!pc_s.immuneDano_v){
			pc_s.immuneDano_v = true;
			immunePlayerForDash_v = true;
			gameObject.layer = 2;
		}
	}

	public float getForceDash_f(){
		return forceDash_v;
	}

	public float getForceDashPunch_f(){
		return forceDashPunch_v;
	}

	public float getForceDashPunchAir_f(){
		return forceDashPunchAir_v;
	}

	public bool getDashmove_f(){
		return dashMove_v;
	}

	public bool getDashmoveAir_f(){
		return dashMoveAir_v;
	}

	public void cancelDash_f(){
		if(dashMove_v){
			dashMove_v = false;
			dashMoveAir_v = false;
			if(immunePlayerForDash_v){
				pc_s.immuneDano_v = false;
				pc_s.defaultLayer_f();

			}
		}
		dashFeito_v = false;
		blockTempDash_v = false;
	}

}
