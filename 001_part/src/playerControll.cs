/*
 * Runs a player character that moves around planets under a custom gravity component. Each Update
 * reads horizontal input into ipn, adjusts speed, gravity and state flags, picks animations and
 * facing, and sends input to the ground combo (gp_f), the air combo (ap_f), the held strong attack
 * (strong_f) and the airborne smash dive (smash_f). FixedUpdate turns ipn into rigidbody velocity
 * through checkSaltar_f and drives the drill power. Dozens of boolean flags are shared between
 * these handlers, the timed coroutines, and the public event methods other scripts call, such as
 * the combo start/end events, endStrongEvent_f and onGround_f. Power-ups swap the attack name
 * arrays and run a polling coroutine that restores the defaults once the power bar object is
 * switched off. Coroutines are started and stopped by string name, so a restart always stops the
 * running copy first.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class playerControll : MonoBehaviour {
	private achievments achievments_s;

	/// <summary>
	/// Found in Awake through the object tagged "mainGamePlay"; the achievements component is read
	/// from that same object.
	/// </summary>
	private mainGamePlay main_s;
	public inputManager inputManager_s;


	private GameObject lookView_v;

	// Public Vars *********************************************************
	public bool encostaChaoPrimeiraVez_v;

	/// <summary>
	/// Ground speed used by checkSaltar_f; Update resets it to velR whenever the player is not
	/// attacking.
	/// </summary>
	public float vel;
	/// <summary>
	/// Base ground speed; Start also copies it into maxVelAttacking_v, and Awake derives maxvelXAir
	/// from it.
	/// </summary>
	public float velR;
	/// <summary>
	/// Speed used while attacking; it starts at maxVelAttacking_v and decays each frame. Example:
	/// 300 becomes 297 after one frame at 0.99, and decay stops once it is at or below
	/// minVelAttacking_v, so it can end slightly under it (126 → 124.74).
	/// </summary>
	private float velAtaking;
	public float maxVelAttacking_v;
	/// <summary>
	/// Multiplied by 100 once in Start, so the inspector value is in hundredths of the force
	/// actually applied.
	/// </summary>
	public float powerJump_v;
	public float grauDi_v;
	public float grauEs_v;
	/// <summary>
	/// Horizontal input in the range -1..1 from getMovePlayerAxis_f; forced to 0 while imovel_v is
	/// set and left untouched while touch control or the ending is active.
	/// </summary>
	public float ipn;
	public float kickAjustHeigth_v;
	/// <summary>
	/// Kick jumps off enemies are refused when the planet distance is at or below this value.
	/// </summary>
	public float planetaDistanceKickJump_v = 9f;
	/// <summary>
	/// Air attacks (without a hit) and investidaUp_f are refused below this planet distance.
	/// </summary>
	public float distancePlanetaApEnable_v = 9f;
	/// <summary>
	/// From this planet distance on, smashKick_f cuts its bounce strength to 40%.
	/// </summary>
	public float alturaAlta_v = 12f;
	public float minVelAttacking_v = 125f;
	public float sensBreakVelAttacking_v = 0.99f;
	
	/// <summary>
	/// Scales both the air steering force and the braking force in limitVelAir_f.
	/// </summary>
	public float velAir = 0.5f;
	/// <summary>
	/// Local sideways speed cap in the air; Awake overwrites it with velR * 0.019, e.g. velR 300
	/// gives 5.7.
	/// </summary>
	public float maxvelXAir = 6;
	
	/// <summary>
	/// Index into atacksStatus_gp of the current ground attack; -1 means no ground combo is
	/// running.
	/// </summary>
	public int numGP;
	/// <summary>
	/// Index into atacksStatus_ap of the current air attack; -1 means no air combo is running.
	/// </summary>
	public int numAP;
	/// <summary>
	/// Counts air attacks thrown without landing a hit; reset on landing, kick jump and dash
	/// cancel.
	/// </summary>
	private int countAttackNullAP_v = 0;
	/// <summary>
	/// Upper bound for numGP and numAP; presses are refused once the index reaches it.
	/// </summary>
	public int maxAttacks_v;
	/// <summary>
	/// Not read in this class; kept public for the inspector.
	/// </summary>
	public float afastamentoCamera_v = 2f;
	public float timeImmuneDano_v = 1.5f;
	
	/// <summary>
	/// Smash input is ignored closer to the planet than this distance.
	/// </summary>
	public float maxDisSmashLimit_v = 9f;
	/// <summary>
	/// Air missile shots are refused closer to the planet than this distance.
	/// </summary>
	public float limitDisPlanetaShotMissel_v = 9.8f;
	

	/// <summary>
	/// Facing, "di" or "es"; positive ipn turns the player to "di", negative to "es", and
	/// getDirectionNum_f maps "di" to 1 and anything else to -1.
	/// </summary>
	public string direcao_v = "di";
	/// <summary>
	/// Name of the queued or running attack; it is played as an animator state and copied onto the
	/// attack collider's name by atack_f. string.Empty means no attack, and strong_f refuses to
	/// start while it is set.
	/// </summary>
	public string atackStatus = "gp_a";
	public string dashAn_v = "dash";
	
	public bool grounded_v;
	public bool groundedSalto_v;
	public bool corre_v;
	public bool parado_v;
	public bool salta_v;
	public bool preparaSalto_v;
	public bool virando_v;
	public bool amorteceSalto_v;
	public bool atacando_v;
	public bool amortecido_v;
	public bool caindo_v;
	public bool hit_v;
	public bool enableStrong_v;
	public bool enableSmashEvent_v;
	public bool enableSmash_v;
	public bool blockSmash_v;
	public bool blockKick_v;
	public bool levaDano_v;
	public bool immuneDano_v;
	public bool strong_v;
	public bool smash_v;
	public bool imovel_v;
	public bool airAtacado_v;
	public bool combo_v;
	public bool empurrado_v;
	/// <summary>
	/// Per-index flags marking an attack pressed while another was still running; the combo "start"
	/// events read and clear them. Sized in Start from the default six-name arrays.
	/// </summary>
	public bool[] proximoAtackGp;
	public bool[] proximoAtackAp;

	/// <summary>
	/// Animator state names for the ground combo; replaced by the three hammer names while that
	/// power is active.
	/// </summary>
	public string[] atacksStatus_gp;
	public string[] atacksStatus_ap;

	public string runAn_v = "playerRun";
	public string standAn_v = "playerStand";
	public string jumpAn_v = "playerJump";
	public string amorteceAn_v = "playerAmortece";

	/// <summary>
	/// Assigned in the inspector and used by Start before Start replaces it with the Animator found
	/// under the "gr" child.
	/// </summary>
	public Animator an_v;

	public dash dash_s;
	public player player_s;
	public controlesIphone cm_s;
	public gravidade gravidade_s;
	public an an_s;

	/// <summary>
	/// Its legacy Animation plays the damage blink during immunity, and its first two children have
	/// their renderers switched back on afterwards.
	/// </summary>
	public GameObject malhaGeoPlayer_v;
	/// <summary>
	/// Shown while the tornado power is active and hidden by the attack handlers otherwise.
	/// </summary>
	public GameObject tornadoEffect_v;
	/// <summary>
	/// Shown while the drill power is active but not drilling, hidden during a drill.
	/// </summary>
	public GameObject drillEffect_v;

	// Private Vars **********************************************************
	private bool dash_v;
	/// <summary>
	/// Set when a hit lands; ap_f then pins an air attack to a slow downward drift, and cai_f or
	/// landing clears it.
	/// </summary>
	private bool fistHit_v;
	/// <summary>
	/// A one-physics-step flag: checkSaltar_f skips ground steering while it is set, then clears
	/// it.
	/// </summary>
	private bool escorrega_v;
	/// <summary>
	/// While true, direcao_f does not turn the player; attacks, strong windups and drilling set it,
	/// and the end and cancel events clear it.
	/// </summary>
	private bool blockVira_v;
	/// <summary>
	/// Set for the last 0.1 s of a power-up so no new ground or air attack starts during the swap
	/// back.
	/// </summary>
	private bool blockAtack_v;

	private bool usingHamer_v;
	private bool usingMissel_v;
	private bool usingDrill_v;
	private bool usingTornado_v;
	private bool usingAsteroid_v;

	private bool dashPunch_v;

	/// <summary>
	/// Two slots for live tornado instances; addTornado_f refuses a third while both slots still
	/// hold objects.
	/// </summary>
	private GameObject[] tornado_a;
	/// <summary>
	/// The "gr" child, whose legacy Animation plays the turn clips.
	/// </summary>
	private GameObject grPlayer_v;
	/// <summary>
	/// Camera target used while grounded; pointCamera2_v, placed lower, is used in the air.
	/// </summary>
	private GameObject pointCamera_v;
	private GameObject pointCamera2_v;

	private Vector3 defaultBoxScaleCollider_v;
	private Vector3 plataformBoxScaleCollider_v;
	private BoxCollider colliderLead_v;
	private Collider colliderAttack_v;

	private float positionZ_v;
	/// <summary>
	/// Layer restored after immunity, which moves the player to layer 2 (Unity's built-in Ignore
	/// Raycast layer).
	/// </summary>
	private int myLayer_v;

	/// <summary>
	/// True for 0.4 s after picking up a power; kickSaltar refuses to run during that window.
	/// </summary>
	private bool getingPower_v;
	/// <summary>
	/// "random" or any other value not handled in getPower_f keeps a random power pick; the names
	/// in the switch force one index.
	/// </summary>
	private string powerUpUnicNum_v = "random";

	private bool blockGetPower_v;

	// Vars Gravidade *************************
	private Vector3 localangularvelocity;
	/// <summary>
	/// Colliders that OnCollisionStay and OnTriggerStay exclude from kick jumps.
	/// </summary>
	private RaycastHit hitUp;
	private RaycastHit hitDi;
	private RaycastHit hitEs;
	/// <summary>
	/// Written into gravidade_s.velGAirR on every landing, resetting the air fall rate.
	/// </summary>
	private float maxVelG_v = 5f;
	// ****************************************
	// Vars enableStrongEvent & Vars Strong *****
	private bool enableStrongEvent_v;
	private float velGSens_v;
	/// <summary>
	/// Set by strongAttackCountHold_f once the attack key has been held long enough on the ground;
	/// atackInput_f needs it to begin the strong windup.
	/// </summary>
	private bool strongSegurado_v;
	/// <summary>
	/// True once the strong charge has run 0.4 s; it gates the charged release and its hit effect.
	/// </summary>
	private bool chargeStrongLoaded_v;
	/// <summary>
	/// While set, inputJump_f ignores jumps; the smash start sets it and landing or kicks clear it.
	/// </summary>
	private bool blockJump_v;
	/// <summary>
	/// Makes smash_f ignore input for a short window, so the jump press that leaves the ground, or
	/// the press that starts a dive, cannot also start a smash.
	/// </summary>
	private bool blockSmashTime_v;

	private GameObject strongChargeEffect_a;

	/// <summary>
	/// Charging state of the strong attack; while true, strong_f keeps the dust effect in
	/// strongChargeEffect_a alive.
	/// </summary>
	private bool chargeStrong_v;
	/// <summary>
	/// Set when a fully charged strong attack is released; algoritimoAnimacao_f replays "strong 0"
	/// while it is true.
	/// </summary>
	private bool releaseStrongCharge_v;
	/// <summary>
	/// Set for 0.5 s after taking damage; strong_f returns at once while it is true.
	/// </summary>
	private bool blockingTempStrong_v;
	// *********************************
	// ***** vars Smash ***
	public bool ladingSmash_v;
	/// <summary>
	/// True while the jump key is held during a level-2 smash start; releasing the key launches the
	/// dive.
	/// </summary>
	private bool chargeSmash_v;
	/// <summary>
	/// Set 0.1 s into a smash charge; it decides between the plus dive and the basic dive.
	/// </summary>
	private bool chargeSmashLoaded_v;
	/// <summary>
	/// The charged dive; it ignores damage and kick jumps, and algoritimoAnimacao_f forces velGAir
	/// to 5 while it lasts.
	/// </summary>
	public bool diveSmashPluss_v;
	private bool diveSmash_v;
	private bool enableEffectChargeSmash_v;
	/// <summary>
	/// Charge effect instance; direcao_f refuses to turn while it exists.
	/// </summary>
	private GameObject smashChargeEffect_a;
	private Vector3 pcharge;
	/// <summary>
	/// Set 0.45 s after the smash starts; only then does startSmashPluss_f mark the dive as
	/// diveSmashPluss_v.
	/// </summary>
	private bool smashPlussLoaded_v;
	

	/// <summary>
	/// While true, smash_f zeroes velocity and air gravity every frame, holding the player where
	/// the smash began.
	/// </summary>
	private bool prezoNoAr_v;
	/// <summary>
	/// -1, 0 or 1: the sideways part of a dive, set by calcIpnDiagonal_f.
	/// </summary>
	private float rIpn;
	private float absolute;
	/// <summary>
	/// Lets suavisaSalto_f react to the top of a jump once: after that gravity ramps back up.
	/// Landing and kick jumps set it back to true.
	/// </summary>
	public bool desce_v = true;
	// ***********************

	// ****************** dash ***********************
	public bool preStrong_v;
	/// <summary>
	/// A 0.1 s debounce on kickSaltar; it is armed before the other guards, so even a refused call
	/// blocks calls in the next 0.1 s.
	/// </summary>
	private bool blockKickSaltar_v = false;

	// ***********************************************
	// ******** vars kjump ***********************************
	private bool kickJumpIdentity_v;
	/// <summary>
	/// Set for 0.1 s after every normal jump.
	/// </summary>
	public bool blockKickJump_v;
	/// <summary>
	/// While true, Update overwrites velocity with investidaGP_f; set for 0.1 s by
	/// startInvestidaGp_f.
	/// </summary>
	private bool investidaGp_v;
	private float valorInvestidaGp_v;
	/// <summary>
	/// Counts accepted presses since the last combo "start" event; gpCondition_f and apCondition_f
	/// refuse at 2, so at most one press is buffered per animation.
	/// </summary>
	private int numCombando_v;
	private int countBegan;
	/// <summary>
	/// Limit for the no-hit combo logic: 4 normally, 2 with the hammer.
	/// </summary>
	private int maxComboNoHit_v;
	// *******************************************************
	private bool drillEnded_v;
	/// <summary>
	/// Set once the drill has run its minimum time; drillEndCondition_f refuses to stop the drill
	/// before then.
	/// </summary>
	private bool drillMinTimeEnded_v;
	/// <summary>
	/// Counts air missiles; it starts at -1 and shots stop at 4, so five shots fit in one airtime.
	/// Landing resets it to -1.
	/// </summary>
	private int numMisselAir = -1;
	/// <summary>
	/// A short lockout after a drill ends, during which a new drill cannot start or end.
	/// </summary>
	private bool blockTempDrill_v =  false;
	/// <summary>
	/// True while the drill is out; drilling_f then drives velocity and jumps are refused.
	/// </summary>
	private bool drilling_v;

	public roketLancher roketLancher_s;
	private bool blockMissel_v;
	private bool misselAirShoting_v = false;
	private bool fistShotMissel_v;
	/// <summary>
	/// Alternates 3, 2, 3, ... on each missile (the first call goes from 0 to 3) and picks the
	/// missile's flight animation suffix.
	/// </summary>
	private int tiroANType_v;

	public string powerUp_v = "default";
	/// <summary>
	/// When true, the next combo press calls atack_f at once instead of waiting for the current
	/// animation's "start" event.
	/// </summary>
	private bool toleranciaCombo_v;
	/// <summary>
	/// Marks that a press was buffered during the current attack; the "start" event reads it and
	/// then clears it.
	/// </summary>
	private bool proximoAtaqueEnabled_v;
	
	/// <summary>
	/// Duration used by immuneDanoSelect_f; all callers in this class set it to 1 s.
	/// </summary>
	private float timeImmuneDanoSelect_v;
	/// <summary>
	/// Chooses whether immuneDanoSelect_f plays the blink animation; getPower_f turns it off, the
	/// other callers turn it on.
	/// </summary>
	private bool anImmuneDanoSelect_v;
	
	/// <summary>
	/// Total drill time limit; minTimeDrill_f waits the remaining maxTimeDrill_v - minTimeDrill_v
	/// after the minimum, 0.8 s with these values.
	/// </summary>
	private float maxTimeDrill_v = 1f;
	private float minTimeDrill_v = 0.2f;

	private bool saltado_v;
	
	private static Dictionary<string, int> ko;
	private static Dictionary<string, int> kp;
	
	
	// Functions *************************************************************
	void Awake () {
		// lookView_v is switched back on when immunity ends.
		lookView_v = malhaGeoPlayer_v.transform.Find("VisualsGeo_grp").gameObject;
		main_s = GameObject.FindWithTag("mainGamePlay").GetComponent<mainGamePlay>();
		achievments_s = main_s.GetComponent<achievments>();
		// 8 is the layer every immunity coroutine restores.
		myLayer_v = 8;
		salta_v = true;
		// Runs here so maxvelXAir is already derived from velR before any Start or physics step.
		speedProporcao_f();
	}

	// Use this for initialization
	void Start () {
		// Reads the attack collider from the inspector-assigned an_v, before that field is
		// replaced further down.
		colliderAttack_v = an_v.GetComponent<an>().collider_v;
		tornado_a = new GameObject[2];
		vel = velR;
		maxVelAttacking_v = velR;
		velAtaking = maxVelAttacking_v;
		
		// Must run before the proximoAtack arrays are sized, because their length comes from these
		// name arrays.
		defaultAnNames_f();

		float yCamera = 1.5f;

		// *********** create target for camera ***************
		pointCamera_v = new GameObject("pointCamera");
		pointCamera_v.transform.position = transform.position;
		pointCamera_v.transform.parent = transform;
		pointCamera_v.transform.localPosition = new Vector3(0,0,0);
		
		pointCamera2_v = new GameObject("pointCamera2");
		pointCamera2_v.transform.position = transform.position;
		pointCamera2_v.transform.parent = transform;
		pointCamera2_v.transform.localPosition = new Vector3(0,-yCamera,0);

		Camera.main.GetComponent<segue>().target_v = pointCamera_v;
		// ******************************************************
		powerJump_v = powerJump_v * 100;
		
		grPlayer_v = transform.Find("gr").gameObject;
		an_v = grPlayer_v.transform.Find("an").GetComponent<Animator>();
		
		proximoAtackGp = new bool[atacksStatus_gp.Length];
		proximoAtackAp = new bool[atacksStatus_ap.Length];
		
		// -1 means no combo step has been taken yet.
		numGP = -1;
		numAP = -1;
		atackStatus = string.Empty;
		
		an_s = an_v.GetComponent<an>();
		

		// *************************************
	}
	
	/// <summary>
	/// Moves the airborne camera target to difY below the player in local space; the world position
	/// set first is then replaced by the local offset.
	/// </summary>
	public void updateConfigCameraPointForJump_f(float difY){
		if(!enabled){
			return;
		}
		pointCamera2_v.transform.position = pointCamera_v.transform.position;
		pointCamera2_v.transform.localPosition = new Vector3(0,-difY,0);
	}
	
	public void defaultLayer_f(){
		gameObject.layer = myLayer_v;
	}

	/// <summary>
	/// Restores the default six-step combos, movement clips, the no-hit combo limit of 4, and the
	/// strong and smash attacks; endTimePowerUp_f calls it when a power ends.
	/// </summary>
	public void defaultAnNames_f(){
		atacksStatus_gp = new string[6];
		atacksStatus_ap = new string[6];

		atacksStatus_gp[0] = "gp_a";
		atacksStatus_gp[1] = "gp_b";
		atacksStatus_gp[2] = "gp_c";
		atacksStatus_gp[3] = "gp_d";
		atacksStatus_gp[4] = "gp_e";
		atacksStatus_gp[5] = "gp_f";

		atacksStatus_ap[0] = "ap_a";
		atacksStatus_ap[1] = "ap_b";
		atacksStatus_ap[2] = "ap_c";
		atacksStatus_ap[3] = "ap_d";
		atacksStatus_ap[4] = "ap_e";
		atacksStatus_ap[5] = "ap_f";

		runAn_v = "playerRun";
		standAn_v = "playerStand";
		jumpAn_v = "playerJump";
		amorteceAn_v = "playerAmortece";
		
		maxComboNoHit_v = 4;
		
		enableStrong_v = true;
		enableSmash_v = true;
	}

	/// <summary>
	/// Switches the player to the hammer set: 1 s of blinking immunity, any current attack cleared,
	/// three-step combos with a no-hit limit of 2, strong and smash off, and the power bar timer
	/// restarted.
	/// </summary>
	public void hamerAnNames_f(){
		timeImmuneDanoSelect_v = 1f;
		anImmuneDanoSelect_v = true;
		StopCoroutine("immuneDanoSelect_f");
		StartCoroutine("immuneDanoSelect_f");
		
		if(atackStatus != string.Empty){
			atackStatus = string.Empty;
			name = atackStatus;
		}
		noAtackEvent_f();
		
		atacksStatus_gp = new string[3];
		atacksStatus_ap = new string[3];

		atacksStatus_gp[0] = "hamerA";
		atacksStatus_gp[1] = "hamerB";
		atacksStatus_gp[2] = "hamerC";

		atacksStatus_ap[0] = "hamerA_air";
		atacksStatus_ap[1] = "hamerB_air";
		atacksStatus_ap[2] = "hamerC_air";

		runAn_v = "hamerRun";
		standAn_v = "hamerStand";
		jumpAn_v = "playerJump";
		amorteceAn_v = "playerAmortece";
		
		maxComboNoHit_v = 2;
		
		// Resets the indices after the arrays shrink to three, so no index from the six-step
		// arrays is used with them.
		numGP = -1;
		numAP = -1;
		atackStatus = string.Empty;
		numCombando_v = 0;
		noAtackEvent_f();
		zeraProximoAtaque_f();
		atacando_v = false;
		
		enableStrong_v = false;
		enableSmash_v = false;

		player_s.barrXPowerBase_v.gameObject.SetActive(true);
		StopCoroutine("endTimePowerUp_f");
		StartCoroutine("endTimePowerUp_f");
	}

	/// <summary>
	/// Shared setup for the missile, drill, tornado and asteroid powers: 1 s of blinking immunity,
	/// all combo state cleared, and the power bar timer restarted. The caller then sets strong and
	/// smash itself.
	/// </summary>
	public void configPower_f(){
		timeImmuneDanoSelect_v = 1f;
		anImmuneDanoSelect_v = true;
		StopCoroutine("immuneDanoSelect_f");
		StartCoroutine("immuneDanoSelect_f");

		noAtackEvent_f();
		zeraProximoAtaque_f();
		numGP = -1;
		numAP = -1;
		atackStatus = string.Empty;
		atacando_v = false;
		noAtackEvent_f();
		numCombando_v = 0;

		player_s.barrXPowerBase_v.gameObject.SetActive(true);
		StopCoroutine("endTimePowerUp_f");
		StartCoroutine("endTimePowerUp_f");
	}
	
	public bool getUsingPower_f(){
		if(usingHamer_v || usingMissel_v || usingDrill_v || usingTornado_v || usingAsteroid_v){
			return true;
		}
		return false;
	}
	
	public bool getUsingAsteroid_f(){
		return usingAsteroid_v;
	}

	public void usingHamer_f(){
		usingHamer_v = true;
	}

	public void usingMissel_f(){
		usingMissel_v = true;
		configPower_f();
		enableStrong_v = false;
		enableSmash_v = false;
	}

	public void usingDrill_f(){
		usingDrill_v = true;
		configPower_f();
		enableStrong_v = false;
		enableSmash_v = false;
	}
	
	public void usingTornado_f(){
		usingTornado_v = true;
		configPower_f();
		enableStrong_v = false;
		enableSmash_v = false;
	}

	/// <summary>
	/// Unlike the other powers, the asteroid leaves strong and smash enabled.
	/// </summary>
	public void usingAsteroid_f(){
		usingAsteroid_v = true;
		configPower_f();
		enableStrong_v = true;
		enableSmash_v = true;
	}

	public void setPowerUpUnicNum_f(string evt){
		powerUpUnicNum_v = evt;
	}

	/// <summary>
	/// Grants a power: cancels any dash, picks the power index, plays "getPower", gives 1 s of
	/// immunity without blinking, and opens the 0.4 s window in which kickSaltar is refused.
	/// </summary>
	public void getPower_f(){
		dash_v = false;
		dashPunch_v = false;
		dash_s.cancelDash_f();

		// *****************************
		int num = Random.Range(0, player_s.powerUps_v.Length);

		switch(powerUpUnicNum_v){
			case "hamer":
				num = 0;
				break;

			case "missel":
				num = 1;
				break;

			case "drill":
				num = 2;
				break;

			case "tornado":
				num = 3;
				break;

			case "asteroid":
				num = 4;
				break;

		}
		// **************

		player_s.setPowerNum_f(num);

		an_v.Play("getPower");

		// config immune -----------------------
		timeImmuneDanoSelect_v = 1f;
		// false turns off the blink for this immunity.
		anImmuneDanoSelect_v = false;
		StopCoroutine("immuneDanoSelect_f");
		StartCoroutine("immuneDanoSelect_f");
		// ----------------------------------
		StartCoroutine("getingPower_f");

		if(player_s.getPowerUp_f(num).GetComponent<addScale>()){
			player_s.getPowerUp_f(num).GetComponent<addScale>().start_f();
		}

		diveSmashPluss_v = false;
		diveSmash_v = false;
		combo_v = false;
		proximoAtaqueEnabled_v = false;
	}

	/// <summary>
	/// Opens the 0.4 s window that getingPowerUp_f reports.
	/// </summary>
	IEnumerator getingPower_f(){
		getingPower_v = true;
		yield return new WaitForSeconds(0.4f);
		getingPower_v = false;
	}

	bool getingPowerUp_f(){
		return getingPower_v;
	}

	public int getMaxAttacks_f(){
		return maxAttacks_v;
	}
	public void setMaxAttacks_f(int evt){
		maxAttacks_v = evt;
	}
	
	/// <summary>
	/// Example: velR 300 gives an air speed cap of 5.7.
	/// </summary>
	public void speedProporcao_f(){
		maxvelXAir = velR * 0.019f;
	}

	/// <summary>
	/// Ends a power once player_s.barrXPowerBase_v is switched off. Every 0.1 s it passes 0.1 to
	/// the bar's changeBarrValue_f; while the base object is active the counter is set to 0 and
	/// then to 1, so the loop goes on, and once it is inactive the counter becomes 3 and then 4,
	/// which exits. Attacks are then blocked for 0.1 s while the default names return, the power
	/// object and all power flags are cleared, an end effect spawns, any drilling state is reset,
	/// and main_s.endPowerUp_f is told.
	/// </summary>
	IEnumerator endTimePowerUp_f(){
		barr barr_s = player_s.barrXPower_s;
		
		int i = 0;
		while(i < 3){
			float valueFrequenceUpdate = 0.1f;
			yield return new WaitForSeconds(valueFrequenceUpdate);
			barr_s.changeBarrValue_f(valueFrequenceUpdate);
			if(!player_s.barrXPowerBase_v.gameObject.active){
				i = 3;
			}else{
				i = 0;
			}
			i++;
		}
		blockAtack_v = true;
		yield return new WaitForSeconds(0.1f);

		defaultAnNames_f();
		player_s.getPowerUp_f(player_s.getPowerNum_f()).active = false;
		
		usingHamer_v = false;
		usingMissel_v = false;
		usingDrill_v = false;
		usingTornado_v = false;
		usingAsteroid_v = false;
		
		blockAtack_v = false;
		
		Instantiate(player_s.endHamerEffect_v, transform.position, transform.rotation);
		
		// When the power ends mid-drill, the combo and drill state is cleared so no drill velocity
		// or combo index survives into the default set.
		if(drilling_v){
			zeraProximoAtaque_f();
			numCombando_v = 0;
			
			hit_v = false;
			atacando_v = false;
			
			numAP = -1;
			numGP = -1;
			
			
			drilling_v = false;
		}
		
		main_s.endPowerUp_f();
		
		player_s.getBroca_f().active = false;
	}
	
	
	/// <summary>
	/// Hides the drill object one second after being started.
	/// </summary>
	IEnumerator desaTivaBrocaInTime_f(){
		yield return new WaitForSeconds(1f);
		player_s.getBroca_f().active = false;
	}

	public bool getBlockGetPower_f(){
		return blockGetPower_v;
	}

	public void setBlockGetPower_f(bool evt){
		blockGetPower_v = evt;
	}

	public Vector3 getLocalAngularVelocity_f(){
		return localangularvelocity;
	}

	/// <summary>
	/// Physics step: flattens z to 0, applies ground or air movement, then the drill velocity.
	/// drilling_f runs last, so its velocity replaces the one checkSaltar_f wrote.
	/// </summary>
	void FixedUpdate () {
		if(!enabled){
			return;
		}
		transform.position = new Vector3(transform.position.x, transform.position.y, 0);
		// -----------------------------
		checkSaltar_f(ipn);
		// -------------------------
		misselAirShotCheck();
		
		drilling_f();
	}

	/// <summary>
	/// Builds the movement axis from remappable bindings. The bound key names are lowercased for
	/// Input.GetKey, and the right key wins when both are held because it is checked second. Then
	/// the analog "MovePlayer" axis is mapped through the first matching binding, and
	/// "VerticalMenu" can override that. Example: with the right action bound to "Up" and
	/// VerticalMenu at 0.8 the result is 0.8; with the left action bound to "Up" it is -0.8.
	/// </summary>
	public float getMovePlayerAxis_f(){
		float xAxis = 0f;
		
		float motoInput = Input.GetAxis("MovePlayer");
		
		float vMenu = Input.GetAxis("VerticalMenu");
		
		// ******
		string stringAxisLeft = player_s.mainData_s.getAxisLeftInterface_f();
		string stringAxisRight = player_s.mainData_s.getAxisRightInterface_f();
		//*********
		
		
		// *************************************************
		if(Input.GetKey(stringAxisLeft.ToLower())){
			xAxis = -1f;
		}
		if(Input.GetKey(stringAxisRight.ToLower())){
			xAxis = 1f;
		}
		// *************************************************
		if(player_s.mainData_s.getAxisRightInterface_f() == "Right" && motoInput > 0f){
			xAxis = motoInput;
		}else if (player_s.mainData_s.getAxisRightInterface_f() == "Left" && motoInput > 0f){
			xAxis = motoInput * -1;
		}else if (player_s.mainData_s.getAxisLeftInterface_f() == "Left" && motoInput < 0f){
			xAxis = motoInput;
		}else if (player_s.mainData_s.getAxisLeftInterface_f() == "Right" && motoInput < 0f){
			xAxis = motoInput * -1;
		}
		
		
		
		if(player_s.mainData_s.getAxisRightInterface_f() == "Up" && vMenu > 0f){
			xAxis = vMenu;
		}
		if(player_s.mainData_s.getAxisRightInterface_f() == "Down" && vMenu < 0f){
			xAxis = vMenu * -1;
		}
		if(player_s.mainData_s.getAxisLeftInterface_f() == "Up" && vMenu > 0f){
			xAxis = vMenu * -1;
		}
		if(player_s.mainData_s.getAxisLeftInterface_f() == "Down" && vMenu < 0f){
			xAxis = vMenu;
		}
		
		
		return xAxis;
	}
	
	public float getIpn_f(){
		return ipn;
	}

	/// <summary>
	/// Frame logic. The menu and enemy-menu keys are read before the pause check, so they still
	/// work at timeScale 0. Everything after that check is skipped while paused.
	/// </summary>
	void Update () {
		if(!enabled){
			return;
		}
		if(investidaGp_v){
			investidaGP_f();
		}
		
		pressStartToMenu_f();
		
		if(Input.GetKeyDown(inputManager_s.getCodeKeyBoard_f("EnemyMenu")) || Input.GetKeyDown(inputManager_s.getCodeKeyJoyPad_f("EnemyMenu")) ){
				player_s.main_s.showAddEnemie_f();
		}
		
		
		if(Time.timeScale == 0){
			return;
		}
		
		// -- parada ****
		if(an_v.GetCurrentAnimatorStateInfo(0).IsName("playerStand")) {
			atacando_v = false;
		}
		
		// gambiarra p/ corrigir erro: continua caindo mas gravidadeG p/ de agir 
		if(smash_v){
			if (gravidade_s.velGAir == 0f){
				gravidade_s.velGAir = gravidade_s.velGAirR;
			}
		}
		
		// gambiarra p/ corrigir erro: continua caindo mas gravidadeG p/ de agir 
		if(caindo_v && gravidade_s.velGAir == 0f && !dash_v){
			if (gravidade_s.velGAir == 0f){
				gravidade_s.velGAir = gravidade_s.velGAirR;
			}
		}
		
		// if dash falls in plataform, this code desable dash anim
		if(grounded_v && dash_s.getDashmove_f()){
			if(!an_v.GetCurrentAnimatorStateInfo(0).IsName("dash")) {
				dash_s.cancelDash_f();
			}
		}
		
		if(!player_s.touch_v && !mainData.getEnding_f()){
			if(!imovel_v){
				ipn = getMovePlayerAxis_f();
			}else{
				ipn = 0f;
			}
		}

		// Attacking uses the decaying attack speed; not attacking restores both speeds, turns the
		// attack collider off and ends the strong flag.
		if(atacando_v){
			vel = velAtaking;
			if(velAtaking > minVelAttacking_v){
				velAtaking = velAtaking * sensBreakVelAttacking_v;
			}
		}else{
			vel = velR;
			velAtaking = maxVelAttacking_v;
			an_v.GetComponent<an>().collider_v.collider.enabled = false;
			if(strong_v){
				strong_v = false;
			}
		}
		
		// The rigidbody velocity expressed in the player's own axes: x is along transform.right
		// and y along transform.up. suavisaSalto_f and limitVelAir_f read it.
		localangularvelocity = transform.InverseTransformDirection(rigidbody.velocity);

		// Gravity smoothing runs before the animation, facing and standing checks, which read the
		// flags it leaves behind.
		suavisaSalto_f();
		algoritimoAnimacao_f();
		direcao_f();
		parado_f();
		
		// input Jump
		if (Input.GetKeyDown(inputManager_s.getCodeKeyBoard_f("Jump")) || Input.GetKeyDown(inputManager_s.getCodeKeyJoyPad_f("Jump")) && grounded_v){
			inputJump_f();
		}
		
		
		// input atack
		// ***************
		if (!strong_v && !smash_v){
			gp_f();
			ap_f();
		}
		
		// Strong input is read only when the strong level is at least 1 and no missile, drill or
		// tornado power is active.
		if(player_s.mainData_s.getStrongEnableNum_f() >= 1  && !usingMissel_v && !usingDrill_v && !usingTornado_v){
			strong_f();
		}
		// ***************

		smash_f();
		
		// The lower camera target is used in the air, so the camera follows a point below the
		// player.
		if(grounded_v){
			Camera.main.GetComponent<segue>().target_v = pointCamera_v;
		}else{
			Camera.main.GetComponent<segue>().target_v = pointCamera2_v;
		}
		
		// andar selecionado
		if(ipn > 0.1f || ipn < -0.1f && !player_s.main_s.getScreeRedActive_f()) {
			// Running needs the player grounded on a planet and not jumping, landing, kick-jumping
			// or in the ending.
			if (
				grounded_v == true 			&& 
				salta_v == false 			&& 
				preparaSalto_v == false 	&&
				amorteceSalto_v == false	&&
			    kickJumpIdentity_v == false &&
				GetComponent<gravidade>().groundedPlaneta_v &&
			    !mainData.getEnding_f()
			    ){

				corre_v = true;
			}
			if(grounded_v == false || salta_v == true || preparaSalto_v == true || amorteceSalto_v == true ){
				corre_v = false;
			}
		} else {
			corre_v = false;
		}
		
		// amortece pouso
		if(grounded_v && !amorteceSalto_v && !amortecido_v) {
			if(parado_v || corre_v){
				amortecido_v = true;
				amorteceSalto_v = true;
				strong_v = false;
				
				dash_v = false;
				dashPunch_v = false;
				dash_s.cancelDash_f();
				
			}
		}
		
		// Releasing the attack key clears the dash component's drill-up key, which gp_f checks
		// before firing the first ground hit.
		if((Input.GetKeyUp(inputManager_s.getCodeKeyBoard_f("Attack")) || Input.GetKeyUp(inputManager_s.getCodeKeyJoyPad_f("Attack"))) ){
			if(dash_s.getDrillUpKey()){
				dash_s.setDrillUpKey(false);
			}
		}
	}
	
	
	// ************ START INPUT REMAP ****************
	private void pressStartToMenu_f(){
		if(atackStatus == "ap_e" && atacando_v){
			return;
		}
		
		if(player_s.getLife_f() <= 0){
			return;
		}
		
		if(Input.GetKeyDown(inputManager_s.getCodeKeyBoard_f("Menu")) || Input.GetKeyDown(inputManager_s.getCodeKeyJoyPad_f("Menu")) || Input.GetButtonDown("Menu")){
			if(!player_s.main_s.objInativadorDeControle_v.active && player_s.getLife_f() > 0){
				player_s.main_s.showUpdateSkills_f(0);
				hit_v = false;
			}
		}
		
		if(Input.GetKeyDown(KeyCode.Escape) && !player_s.main_s.objInativadorDeControle_v.active && player_s.getLife_f() > 0 && !player_s.main_s.updateSkills_v.active){
			player_s.main_s.showUpdateSkills_f(0);
			hit_v = false;
		}
	}
	
	public void setDash_f(bool evt){
		dash_v = evt;
	}
	public bool getDash_f(){
		return dash_v;
	}

	/// <summary>
	/// Called when a dash interrupts combat: clears air attacks, smash, strong, damage and both
	/// combo indices, and makes the next combo press immediate through cancelAttackForDash_f.
	/// </summary>
	public void dashCancelAttaks_f(){
		airAtacado_v = false;
		
		diveSmash_v = false;
		setBlockSmash_f(false);
		
		atacando_v = false;
		levaDano_v = false;
		amorteceSalto_v = false;
		dash_s.setDashFeito_f(false);
		
		cancelAp_f();
		
		cancelaStrong_f();
		
		numAP = -1;
		numGP = -1;
		countAttackNullAP_v = 0;
		
		cancelAttackForDash_f();
	}
	
	public void setUsingMissel_f(bool evt){
		usingMissel_v = evt;
	}
	
	/// <summary>
	/// This parameterless overload only reads the missile flag.
	/// </summary>
	public bool setUsingMissel_f(){
		return usingMissel_v;
	}
	
	public void enableStrongEvent_f(){
		enableStrongEvent_v = true;
	}
	
	/// <summary>
	/// Shapes the jump arc while airborne and not attacking. At the top (local up velocity at or
	/// below 0) air gravity drops to 0 once, then it grows by 0.3 per frame up to velGAirR.
	/// Example: with velGAirR 5 it takes 17 frames to reach 5.1, and the next frame clamps it back
	/// to 5.
	/// </summary>
	void suavisaSalto_f(){
		if(grounded_v != true && atacando_v == false){
			if(getLocalAngularVelocity_f().y <= 0f && desce_v){
				gravidade_s.velGAir = 0f;
				desce_v = false;
			}
			if(desce_v == false &&
				ladingSmash_v == false && 
				smash_v == false){
				
				if(gravidade_s.velGAir < gravidade_s.velGAirR){
					gravidade_s.velGAir += 0.3f;
				}else{
					gravidade_s.velGAir = gravidade_s.velGAirR;
				}
				
			}
		}
	}
	
	private void cameraConfig_f(){
		float valueD = 2f;
		float up = 0.75f;
		
		Vector3 vBase = new Vector3(valueD, up, -2);
	}

	private bool countingStrong_v;
	
	
	
	/// <summary>
	/// Decides when a press counts as a hold: after 0.15 s it keeps waiting in 0.01 s steps while
	/// the player is dashing or airborne, and exits as soon as one check finds the player grounded
	/// and not dashing. Only then does it set strongSegurado_v and end the landing cushion.
	/// </summary>
	IEnumerator strongAttackCountHold_f(){
		strongSegurado_v = false;
		countingStrong_v = true;
		
		yield return new WaitForSeconds(0.15f);

		int i = 0;
		while(i < 2){
			if(dash_v || !grounded_v){
				i = 0;
				yield return new WaitForSeconds(0.01f);
				print("wait ...");
			}
			i++;
		}
		
		strongSegurado_v = true;
		amorteceSalto_v = false;
		
		countingStrong_v = false;
	}
	
	/// <summary>
	/// Turns a held attack into the strong windup: on the ground it plays "antStrong", locks
	/// turning, turns off the attack collider and, from strong level 2, starts the 0.4 s charge
	/// timer.
	/// </summary>
	public void atackInput_f(){
		if(dash_s.getDashmove_f()){
			return;
		}
		
		// new Inputs
		if(strongSegurado_v && !strong_v && !dash_v){
			atacando_v = true;
			strong_v = true;
			
			if(grounded_v){
				an_v.Play("antStrong");
				blockVira_v = true;
				an_v.GetComponent<an>().collider_v.enabled = false;
				
				preStrong_v = true;
				
				if(player_s.mainData_s.getStrongEnableNum_f() >= 2 && !chargeStrong_v){
					StopCoroutine("enableEffectChargeStrong_f");
					StartCoroutine("enableEffectChargeStrong_f");
				}
			}
		}
	}
	
	/// <summary>
	/// The strong charge becomes loaded after 0.4 s; a release before that gives an uncharged
	/// strong attack.
	/// </summary>
	IEnumerator enableEffectChargeStrong_f(){
		chargeStrongLoaded_v = false;
		chargeStrong_v = false;
		yield return new WaitForSeconds(0.4f);
		chargeStrong_v = true;
		chargeStrongLoaded_v = true;
	}
	
	public void atackInputUp_f(){
		strongSegurado_v = false;
	}
	
	/// <summary>
	/// An entry point for the smash that runs the same distance, attack and state checks as
	/// smash_f. It ignores the press while smash_v is already set (only restoring gravity) and
	/// blocks power pickups once the smash starts.
	/// </summary>
	public void inputSmash_f(){
		if(mainData.getEnding_f()){
			return;
		}
		if(levaDano_v){
			return;
		}
		if(blockSmash_v){
			return;
		}
		if(GetComponent<gravidade>().dis < maxDisSmashLimit_v){
			return;
		}
		if(atacando_v){
			return;
		}
		if(smash_v){
			gravidade_s.velGAir = gravidade_s.velGAirR;
			return;
		}
		if(!enableSmash_v || enableSmashEvent_v){
			return;
		}
		if(grounded_v){
			return;
		}
		
		configStartSmash_f();
		
		setBlockGetPower_f(true);
	}
	
	/// <summary>
	/// Starts a grounded jump at 0.8 of full power. It is refused in the ending, on the red screen,
	/// while jumps are blocked, while drilling or while dashing. checkLongJump_f adds height if the
	/// key stays down.
	/// </summary>
	public void inputJump_f(){
		if(mainData.getEnding_f()){
			return;
		}
		if(player_s.main_s.getScreeRedActive_f()){
			return;
		}
		if(blockJump_v){
			return;
		}
		if(drilling_v){
			return;
		}
		if(dash_s.getDashmove_f()){
			return;
		}
		
		if(preparaSalto_v == false && salta_v == false){
			if(grounded_v == true){
				blockSmashTime_v = true;
				StartCoroutine("checkLongJump_f");
			    preparaSalta_f(0.8f);
			}
		}
	}
	
	IEnumerator blockSmashTime_f(){
		blockSmashTime_v = true;
		yield return new WaitForSeconds(0.25f);
		blockSmashTime_v = false;
	}
	
	/// <summary>
	/// Blocks smash input for 0.1 s, so the press that starts a jump cannot also start a smash;
	/// then, if Jump is still held, it adds 30% of powerJump_v upward. Example: an inspector
	/// powerJump_v of 10 becomes 1000 in Start, so the extra push is 300.
	/// </summary>
	IEnumerator checkLongJump_f(){
		blockSmashTime_v = true;
		yield return new WaitForSeconds(0.1f);
		blockSmashTime_v = false;
		if(Input.GetKey(inputManager_s.getCodeKeyBoard_f("Jump")) || Input.GetKey(inputManager_s.getCodeKeyJoyPad_f("Jump")) && !grounded_v){
			rigidbody.AddForce(transform.up * powerJump_v * 0.1f * 3f);
		}
	}

	public void blockJump_f(bool evt){
		blockJump_v = evt;
	}
	
	public bool getStrongCharge_f(){
		return chargeStrong_v;
	}
	
	public bool getReleaseStrongCharge_f(){
		return releaseStrongCharge_v;
	}
	
	/// <summary>
	/// Runs after damage so a strong attack cannot restart for 0.5 s.
	/// </summary>
	IEnumerator blockingTempStrong_f(){
		blockingTempStrong_v = true;
		yield return new WaitForSeconds(0.5f);
		blockingTempStrong_v = false;
	}
	
	
	/// <summary>
	/// Spawns the charge dust at the punching arm at z -4, shifts its first child 0.3 behind the
	/// facing, and parents it to the player so it follows.
	/// </summary>
	void strongChargeEffectCharge_f(){
		Vector3 pos = player_s.bracoSoco_v.transform.position;
		pos.z = -4;
		
		strongChargeEffect_a = Instantiate(player_s.effectSmashCharge_v, pos, transform.rotation) as GameObject;

		Vector3 v = strongChargeEffect_a.transform.GetChild(0).transform.localPosition;
		
		float d1 = 0.3f;
		float d2 = 0f;
		
		if(direcao_v == "di"){
			v.x -= d1;
		}else{
			v.x += d1;
		}
		
		v.y -= d2;
		strongChargeEffect_a.transform.GetChild(0).transform.localPosition = v;
		
		strongChargeEffect_a.transform.parent = transform;
	}
	
	/// <summary>
	/// Picks the ground or air version of the release hit effect.
	/// </summary>
	public void releaseStrongChargeEffect_f(){
		if(grounded_v){
			player_s.addHitEffectUp2_f();
		}else{
			player_s.addHitEffectUp2Air_f();
		}
	}
	
	/// <summary>
	/// Per-frame strong-attack logic. It refuses while a combo index is set, while jumping, in the
	/// ending or during the post-damage lockout, and keeps the dust effect matching chargeStrong_v.
	/// On the ground it starts the hold timer while the key is down and the windup once the hold is
	/// confirmed. On key-up during "antStrong" or "strongCharge" it releases, with 0.001 s extra
	/// delay when charged, or cancels the windup if enableStrongEvent_f was never called.
	/// </summary>
	void strong_f(){
		if(numGP > -1){
			return;
		}
		if(numAP > -1){
			return;
		}

		if(salta_v){
			return;
		}

		if(mainData.getEnding_f()){
			return;
		}

		if(blockingTempStrong_v){
			return;
		}

		if(chargeStrong_v && !strongChargeEffect_a){
			// effect dust
			strongChargeEffectCharge_f();
		}
		
		if(!chargeStrong_v || levaDano_v){
			if(strongChargeEffect_a){
				Destroy(strongChargeEffect_a);
			}
		}
		
		if(!enableStrong_v){
			return;
		}
		
		if(levaDano_v){
			return;
		}
		if(atackStatus != string.Empty){
			return;
		}
		
		if(Input.GetKeyUp(inputManager_s.getCodeKeyBoard_f("Attack")) || Input.GetKeyUp(inputManager_s.getCodeKeyJoyPad_f("Attack")) || cm_s.atackUp_v){
			countingStrong_v = false;
			StopCoroutine("strongAttackCountHold_f");
		}
		
		if((Input.GetKey(inputManager_s.getCodeKeyBoard_f("Attack")) || Input.GetKey(inputManager_s.getCodeKeyJoyPad_f("Attack"))) || cm_s.atackStationary_v){
			if(!countingStrong_v && !strongSegurado_v){
				countingStrong_v = true;
				StopCoroutine("strongAttackCountHold_f");
				StartCoroutine("strongAttackCountHold_f");
			}
		}
		
			if((Input.GetKey(inputManager_s.getCodeKeyBoard_f("Attack")) || Input.GetKey (inputManager_s.getCodeKeyJoyPad_f("Attack"))) || cm_s.atackStationary_v){
				atackInput_f();
			}else{
				strongSegurado_v = false;
			}
			if((Input.GetKeyUp(inputManager_s.getCodeKeyBoard_f("Attack")) || Input.GetKeyUp(inputManager_s.getCodeKeyJoyPad_f("Attack"))) || cm_s.atackUp_v){
					if(an_v.GetCurrentAnimatorStateInfo(0).IsName("antStrong") || an_v.GetCurrentAnimatorStateInfo(0).IsName("strongCharge")){
						cm_s.atackUp_v = false;
						
						if(enableStrongEvent_v){
							if(chargeStrongLoaded_v){
								releaseStrong_f(0.001f);
							}else{
								releaseStrong_f(0f);
							}
						}else{
							strongSegurado_v = false;
							enableStrongEvent_v = false;
							strong_v = false;
							atacando_v = false;
							preStrong_v = false;
							chargeStrong_v = false;
							chargeStrongLoaded_v = false;
							releaseStrongCharge_v = false;
						}
						
						StopCoroutine("enableEffectChargeStrong_f");
					}
			}
	}

	/// <summary>
	/// Releases the strong attack. If the stick points more than 0.2 against the facing, the
	/// release waits 0.1 s with turning allowed, so direcao_f can flip the player first; otherwise
	/// turning stays locked and the release waits timePluss.
	/// </summary>
	void releaseStrong_f(float timePluss){
		dash_s.cancelDash_f();
		StopCoroutine("releaseStrongR_f");
		
		if(direcao_v == "di" && getMovePlayerAxis_f() < -0.2f){
			StartCoroutine("releaseStrongR_f", 0.1f);
			blockVira_v = false;
			return;
		}
		
		if(direcao_v == "es" && getMovePlayerAxis_f() > 0.2f){
			StartCoroutine("releaseStrongR_f", 0.1f);
			blockVira_v = false;
			return;
		}
		
		// default
		blockVira_v = true;
		StartCoroutine("releaseStrongR_f", 0f + timePluss);
		
	}

	/// <summary>
	/// After the delay it plays "strong 0"; a charge that was loaded sets releaseStrongCharge_v and
	/// adds the hit effect.
	/// </summary>
	IEnumerator releaseStrongR_f(float seconds){
		yield return new WaitForSeconds(seconds);
		dash_s.cancelDash_f();
		if(getStrongCharge_f() && chargeStrongLoaded_v){
			player_s.addHitEffectUp2_f();
		}
		strongSegurado_v = false;
		an_v.Play("strong 0");
		enableStrongEvent_v = false;
		if(chargeStrong_v && chargeStrongLoaded_v){
			releaseStrongCharge_v = true;
		}
		chargeStrong_v = false;
	}
	
	/// <summary>
	/// The strong animation's end: clears the strong, attack and combo flags and unlocks turning.
	/// </summary>
	public void endStrongEvent_f(){
		atacando_v = false;
		strong_v = false;
		combo_v = false;
		preStrong_v = false;
		releaseStrongCharge_v = false;
		noAtackEvent_f();
		blockVira_v = false;
	}
	
	// smash -- INICIO .>>
	public void endSmashEvent_f(){
		atacando_v = false;
		parado_v = true;
		corre_v = false;
		ladingSmash_v = false;
		smash_v = false;
		diveSmashPluss_v = false;
		diveSmash_v = false;
		
		gravidade_s.velGAir = gravidade_s.velGAirR;
	}
	
	/// <summary>
	/// Bounces after a smash hit: stops motion, lifts the player by kickAjustHeigth_v, blocks kicks
	/// for 0.2 s, jumps and pushes sideways by 450 * ipn. Example: at planet distance 13 with
	/// alturaAlta_v 12 the jump value is 0.128 + kickHeigthPluss, and salta_f then scales it by 1.3
	/// for that distance.
	/// </summary>
	public void smashKick_f(float kickHeigthPluss){
		print("smash kick");
		if(levaDano_v){
			return;
		}
		if(diveSmashPluss_v){
			return;
		}
		
		// Velocity is cleared so the bounce force is not added to the dive speed.
		zeraRGvelocity_f();
		
		ajustKickY_f();
		
		smash_v = false;
		StopCoroutine("blockKick_f");
		StartCoroutine("blockKick_f", 0.2f);
		
		smash_v = false;
		corre_v = false;
		grounded_v = true;
		salta_v = false;
		amortecido_v = true;
		strong_v = false;
		hit_v = false;
		atacando_v = false;
		caindo_v = true;
		airAtacado_v = false;
		
		diveSmashPluss_v = false;
		
		if(levaDano_v){
			return;
		}
		
		anJump_f();
		
		float multiForce = 1f;
		if(gravidade_s.getDistanciaPlaneta_f() >= alturaAlta_v){
			multiForce = 0.4f;
		}
		
		salta_f((0.32f * multiForce) + kickHeigthPluss);
		
		rigidbody.AddForce(transform.right * 25000 * ipn * 0.018f);
		
		blockJump_f(false);
	}
	
	/// <summary>
	/// Bounce off an enemy that does not go through kickJump_f. The horizontal push is (12000 -
	/// |ipn| * 10000) * multiForceInvestida * ipn, negated and sent along the facing through
	/// investida_f. Example: ipn 0.5 and multiplier 1 give 3500, so investida_f(-3500) while facing
	/// "di" pushes 63 toward -right.
	/// </summary>
	public void smashKickIsolado_f(float multiForceInvestida, float multiForceJump, string enemieName){
		print("smash kick 2");
		
		float absoluteIpn = ipn;
		
		if(absoluteIpn < 0){
			absoluteIpn = absoluteIpn * -1;
		}
		
		if(levaDano_v){
			return;
		}
		
		zeraRGvelocity_f();
		ajustKickY_f();
		
		float investidaForce = (12000 - (absoluteIpn * 10000)) * multiForceInvestida * ipn;

		smash_v = false;
		
		corre_v = false;
		grounded_v = true;
		salta_v = false;
		amortecido_v = true;
		strong_v = false;
		hit_v = false;
		
		airAtacado_v = false;
		
		diveSmashPluss_v = false;
		gravidade_s.velGAir = gravidade_s.velGAirR;
		
		// *************************
		if(levaDano_v){
			return;
		}

		investida_f(-investidaForce);
		
		blockJump_f(false);

		kickSaltar(multiForceJump, 1, enemieName);
		
		StopCoroutine("blockKick_f");
		StartCoroutine("blockKick_f", 0.2f);
		
		StopCoroutine("kickJumpIdentity_f");
		StartCoroutine("kickJumpIdentity_f");
	}	
	
	
	
	/// <summary>
	/// Kick jumps are refused while blockKick_v is set.
	/// </summary>
	IEnumerator blockKick_f(float evt){
		blockKick_v = true;
		yield return new WaitForSeconds(evt);
		blockKick_v = false;
	}
	
	/// <summary>
	/// Turns the player collider off for the given seconds.
	/// </summary>
	IEnumerator disableTempCollider_f(float evt){
		collider.enabled = false;
		yield return new WaitForSeconds(evt);
		collider.enabled = true;
	}
	
	/// <summary>
	/// Per-frame smash logic. It holds the player in the air before the dive, keeps the charge
	/// effect in step with chargeSmash_v, launches a charged dive when Jump is released, and starts
	/// a new smash on a fresh Jump press when airborne, far enough from the planet, not attacking
	/// or dashing, at smash level 1 or more and without a missile.
	/// </summary>
	void smash_f(){
		if(dash_v){
			return;
		}
		
		// fixa o player no ar antes do Smash e na animacao de 'recovry_smash'
		if(ladingSmash_v && !levaDano_v){
			zeraRGvelocity_f();
			gravidade_s.velGAir = 0f;
		}
		
		// fixa o player no ar antes do Smash
		if(prezoNoAr_v){
			
			zeraRGvelocity_f();
			gravidade_s.velGAir = 0f;
		}
		
		// While this window is open, none of the input below is read.
		if(blockSmashTime_v){
			return;
		}
		
		// smash charge ------------------
		if(enableEffectChargeSmash_v && chargeSmash_v && !smashChargeEffect_a){
			pcharge = player_s.bracoSoco_v.transform.position;
			pcharge.z = -4;
			smashChargeEffect_a = Instantiate(player_s.effectSmashCharge_v, pcharge, transform.rotation) as GameObject;
			
			Vector3 v2 = smashChargeEffect_a.transform.GetChild(0).transform.localPosition;
			
			float d1 = 0.23f;
			float d2 = 0.08f;
			
			// The smash charge effect is shifted toward the facing, the opposite of the strong
			// effect's shift.
			if(direcao_v == "di"){
				v2.x += d1;
			}else{
				v2.x -= d1;
			}
			
			v2.y -= d2;
			smashChargeEffect_a.transform.GetChild(0).transform.localPosition = v2;
			
			smashChargeEffect_a.transform.parent = transform;
		}
		
		if(!chargeSmash_v || levaDano_v){
			if(smashChargeEffect_a){
				Destroy(smashChargeEffect_a);
			}
		}
		// -----------------------
		if(levaDano_v){
			return;
		}
		
		if(Input.GetKeyUp(inputManager_s.getCodeKeyBoard_f("Jump")) || Input.GetKeyUp(inputManager_s.getCodeKeyJoyPad_f("Jump")) ){
			if(chargeSmash_v){
				startSashPluss_f();
				enableEffectChargeSmash_v = false;
			}
		}
		
		// inputs do smash
		if(blockSmash_v){
			return;
		}
		
		// verifica se esta distante o suficiente do planeta!!!
		if(gravidade_s.getDistanciaPlaneta_f() < maxDisSmashLimit_v){
			return;
		}

		if(atacando_v){
			return;
		}
		if(smash_v){
			gravidade_s.velGAir = gravidade_s.velGAirR;
			return;
		}
		if(!enableSmash_v){
			return;
		}
		if(grounded_v) {
			return;
		}
		if(dash_s.getDashmove_f()){
			return;
		}
		dash_s.cancelDash_f();
		dash_v = false;
		
		// ***************
		if(player_s.mainData_s.getSmashEnableNum_f() >= 1  && !usingMissel_v){
			if(Input.GetKeyDown (inputManager_s.getCodeKeyBoard_f("Jump")) || Input.GetKeyDown(inputManager_s.getCodeKeyJoyPad_f("Jump")) ){
				configStartSmash_f();
				StopCoroutine("enableEffectChargeSmash_f");
				StartCoroutine("enableEffectChargeSmash_f");
			}
		}
	}
	
	/// <summary>
	/// After 0.45 s the smash charge effect may appear, and a dive started from then on counts as
	/// the plus dive.
	/// </summary>
	IEnumerator enableEffectChargeSmash_f(){
		smashPlussLoaded_v = false;
		enableEffectChargeSmash_v = false;
		yield return new WaitForSeconds(0.45f);
		enableEffectChargeSmash_v = true;
		smashPlussLoaded_v = true;
	}
	
	public bool getDiveSmashPluss_f(){
		return diveSmashPluss_v;
	}
	
	public void setDiveSmashPluss_f(bool evt){
		diveSmashPluss_v = evt;
	}
	
	public string getDirection_f(){
		return direcao_v;
	}
	
	/// <summary>
	/// Returns 1 for "di" and -1 for any other facing value.
	/// </summary>
	public int getDirectionNum_f(){
		int vReturn = -1; 
		if(direcao_v == "di"){
			vReturn = 1;
		}
		if(direcao_v == "es"){
			vReturn = -1;
		}
		return vReturn;
	}
	
	/// <summary>
	/// Freezes the player in the air and plays "antiSmash"; startSmashEvent_f then decides between
	/// a charge and the basic dive.
	/// </summary>
	void configStartSmash_f(){
		blockJump_f(true);
		ladingSmash_v = true;
		
		prezoNoAr_v = true;
		desce_v = false;
		smash_v = true;
		atacando_v = true;
		enableSmashEvent_v = false;
		an_v.Play("antiSmash");
		
		enableEffectChargeSmash_v = false;
	}

	/// <summary>
	/// A charge held for 1.7 s dives by itself.
	/// </summary>
	IEnumerator autoSmashPluss_f(){
		yield return new WaitForSeconds(1.7f);
		startSashPluss_f();
	}
	
	public void addSmashHitIndependentAn_f(){
		an_s.addSmashHit();
	}
	
	/// <summary>
	/// From smash level 2, holding Jump when the windup ends starts "smashCharge" instead of diving
	/// at once.
	/// </summary>
	public void startSmashEvent_f(){
		enableEffectChargeSmash_v = false;
		
		if(player_s.mainData_s.getSmashEnableNum_f() >= 2){
			if(Input.GetKey (inputManager_s.getCodeKeyBoard_f("Jump")) || Input.GetKey(inputManager_s.getCodeKeyJoyPad_f("Jump"))){
				StopCoroutine("chargeSmash_f");
				StartCoroutine("chargeSmash_f");
				an_v.Play("smashCharge");
				return;
			}
		}

		startBasicSmash_f();
	}
	
	/// <summary>
	/// The basic dive: 0.25 s of smash input block, then velocity (-up + right * 0.6 * rIpn) * 27.
	/// Example: rIpn 1 gives 27 downward and 16.2 sideways, and the diagonal animation plays
	/// whenever rIpn is not 0.
	/// </summary>
	void startBasicSmash_f(){
		StopCoroutine("blockSmashTime_f");
		StartCoroutine("blockSmashTime_f");
		
		enableEffectChargeSmash_v = false;
		
		zeraRGvelocity_f();

		calcIpnDiagonal_f();

		rigidbody.velocity = (-transform.up + transform.right * 0.5f * (rIpn * 1.2f)) * 27;

		prezoNoAr_v = false;
		
		ladingSmash_v = false;
		diveSmash_v = true;
		
		if(rIpn != 0){
			an_v.Play("diveSmashDiagonal");
		}else{
			an_v.Play("diveSmash");
		}
	}
	
	/// <summary>
	/// rIpn becomes the sign of ipn only at smash diagonal level 2 or more, and 0 otherwise. Any
	/// sideways input also turns the player toward it before the dive.
	/// </summary>
	void calcIpnDiagonal_f(){
		// para as animacoes diagonais
		absolute = ipn; 
		if(absolute < 0){absolute *= -1;}
		
		if(player_s.mainData_s.getSmashDiagonal_f() < 2){
			absolute = 0;
		}
		
		if(absolute > 0){
			if(ipn > 0){
				rIpn = 1;
			}else{
				rIpn = -1;
			}
		}else{
			rIpn = 0;
		}
		
		if(player_s.mainData_s.getSmashDiagonal_f() < 2){
			rIpn = 0;
		}
		
		if(ipn < 0 && direcao_v != "es"){
			direcao_v = "es";
			updateDirection();
		}
		
		if(ipn > 0 && direcao_v != "di"){
			direcao_v = "di";
			updateDirection();
		}
		
	}
	
	/// <summary>
	/// The charged dive: same direction as the basic dive but scaled by 1500 * Time.deltaTime
	/// (about 25 at 60 frames per second). It counts as the plus dive only when smashPlussLoaded_v
	/// was set.
	/// </summary>
	void startSmashPluss_f(){
		StopCoroutine("blockSmashTime_f");
		StartCoroutine("blockSmashTime_f");

		calcIpnDiagonal_f();
		
		enableEffectChargeSmash_v = false;
		if(smashChargeEffect_a){
			Destroy(smashChargeEffect_a);
		}
		
		zeraRGvelocity_f();
		
		rigidbody.velocity = (-transform.up + transform.right * 0.5f * (rIpn * 1.2f)) * 1500 * Time.deltaTime;

		ladingSmash_v = false;
		
		
		if(smashPlussLoaded_v){
			diveSmashPluss_v = true;
		}
		prezoNoAr_v = false;
		
		
		if(rIpn != 0){
			an_v.Play("diveSmashDiagonal");
		}else{
			an_v.Play("diveSmash");
		}
	}
	
	/// <summary>
	/// After 0.1 s of charging, a release gives the charged dive, and the 1.7 s automatic release
	/// starts.
	/// </summary>
	IEnumerator chargeSmash_f(){
		chargeSmash_v = true;
		yield return new WaitForSeconds(0.1f);
		chargeSmashLoaded_v = true;
		StartCoroutine("autoSmashPluss_f");
	}
	
	/// <summary>
	/// Ends a smash charge: the charged dive if the 0.1 s charge is loaded, the basic dive if not,
	/// and both charge flags are cleared either way.
	/// </summary>
	void startSashPluss_f(){
		StopCoroutine("chargeSmash_f");
		StopCoroutine("autoSmashPluss_f");
		
		if(chargeSmashLoaded_v){
			startSmashPluss_f();
		}else{
			startBasicSmash_f();
		}
		
		chargeSmash_v = false;
		chargeSmashLoaded_v = false;
	}
	
	// smash -- FIM
	
	
	// kick jump -- inicio ->>
	public void kickJump_f(GameObject hit){
		if(numGP >= 0){
			return;
		}
		
		if(kickJumpIdentity_v){
			return;
		}
		if(smash_v || blockKick_v){
			return;
		}
		if(levaDano_v){
			return;
		}
		
		// se o player estiver muito perto do planeta
		if(gravidade_s.getDistanciaPlaneta_f() <= planetaDistanceKickJump_v){
			return;
		}
		
		// "Rolly" skips the airborne test, so it can be bounced on mid-air.
		if( ((hit.collider).name != "Rolly") && hit.collider.GetComponent<gravidade>() && !hit.collider.GetComponent<gravidade>().grounded_v){
			return;
		}

		if(hit.collider.GetComponent<kickJump>() || hit.collider.GetComponent<kickJump2>()){
			return;
		}
		// ************
		float absoluteIpn = ipn;
		
		if(absoluteIpn < 0){
			absoluteIpn = absoluteIpn * -1;
		}
		
		float investidaForce = (12000 - (absoluteIpn * 10000));
		
		airAtacado_v = false;

		corre_v = false;
		grounded_v = true;
		salta_v = false;
		amortecido_v = true;
		strong_v = false;

		desce_v = true;
		
		// && binds tighter than ||, so "Spiky" reacts only when its enemie_a.viradoIA3_v is true.
		if((hit.collider).name == "Bomby" ||
			(hit.collider).name == "Squid" ||
			(hit.collider).name == "Jumpy" ||
			(hit.collider).name == "Bully" ||
			(hit.collider).name == "Bruty" ||
			(hit.collider).name == "Spiky" && hit.collider.GetComponent<enemie_a>().viradoIA3_v
			){
				hit.gameObject.GetComponent<enemie_a>().gr_v.animation.Stop();
				hit.gameObject.GetComponent<enemie_a>().playAnimationGR_f("poing");
		}
		
		if((hit.collider).name == "Rolly" && hit.gameObject.GetComponent<levaHit>().animation_v){
				hit.gameObject.GetComponent<levaHit>().animation_v.Stop();
				hit.gameObject.GetComponent<levaHit>().animation_v.Play("poingRollingSpike");
		}
		
		if(hit.collider.transform.parent != null && hit.collider.transform.parent.transform.Find("pointHead")){
			transform.position = hit.collider.transform.parent.transform.Find("pointHead").transform.position;
		}
		
		kickSaltar(25, 1, (hit).name);

		cancelaStrong_f(); 
	}
	
	/// <summary>
	/// Holds kickJumpIdentity_v for 0.2 s, then 0.1 s later clears ladingSmash_v.
	/// </summary>
	IEnumerator kickJumpIdentity_f(){
		kickJumpIdentity_v = true;
		yield return new WaitForSeconds(0.2f);
		kickJumpIdentity_v = false;
		
		yield return new WaitForSeconds(0.1f);
		ladingSmash_v = false;
	}
	
	IEnumerator blockKickJump_f(float evt){
		blockKickJump_v = true;
		yield return new WaitForSeconds(evt);
		blockKickJump_v = false;
	}
	
	/// <summary>
	/// While touching something in the air, the listed enemies trigger a kick jump. The check is
	/// skipped during a smash, while grounded on a planet, for the "enemieInaivo" tag and for
	/// colliders stored in the ray hits. Any dive restores air gravity on contact first.
	/// </summary>
	void OnCollisionStay(Collision evt){
		
		if(diveSmash_v || diveSmashPluss_v){
			gravidade_s.velGAir = gravidade_s.velGAirR;
		}
		
		if(diveSmashPluss_v){
			return;
		}
		
		if(smash_v || ladingSmash_v){
			return;
		}
		
		if(evt.collider.tag == "enemieInaivo"){
			return;
		}
		
		if(gravidade_s.groundedPlaneta_v){
			return;
		}
		if( (hitDi.collider != evt.collider) && (hitEs.collider != evt.collider) && (hitUp.collider != evt.collider) ){
			if((evt.collider).name == "Bomby" ||
				(evt.collider).name == "Squid" ||
				(evt.collider).name == "Jumpy" ||
				(evt.collider).name == "Bully" ||
				(evt.collider).name == "Bruty" ||
				(evt.collider).name == "Rolly" ||
				(evt.collider).name == "Spiky" && evt.gameObject.GetComponent<enemie_a>().viradoIA3_v
			){
				kickJump_f(evt.gameObject);
			}
			
			
			
		}
	}
	
	/// <summary>
	/// Triggers tagged "kickJump" bounce the player as well, unless the player is attacking or
	/// smashing.
	/// </summary>
	void OnTriggerStay(Collider evt){
		if(evt.collider.tag == "enemieInaivo"){
			return;
		}
		if(diveSmashPluss_v){
			return;
		}
		if(smash_v){
			return;
		}

		if(evt.collider.tag == "kickJump"){
			if( (hitDi.collider != evt.collider) && (hitEs.collider != evt.collider) && (hitUp.collider != evt.collider) ){
				if(!atacando_v){
					kickJump_f(evt.gameObject);
				}
			}
		}
	}
	
	/// <summary>
	/// Runs from Update while investidaGp_v is set and replaces velocity with a push along right
	/// scaled by the frame time.
	/// </summary>
	void investidaGP_f(){
		rigidbody.velocity = transform.right * valorInvestidaGp_v * Time.deltaTime;
	}
	
	IEnumerator timingInvestida_f(){
		investidaGp_v = true;
		yield return new WaitForSeconds(0.1f);
		investidaGp_v = false;
	}
	
	/// <summary>
	/// Sets the push strength for the next 0.1 s.
	/// </summary>
	public void startInvestidaGp_f(float force){
		valorInvestidaGp_v = force;
		StopCoroutine("timingInvestida_f");
		StartCoroutine("timingInvestida_f");
	}
	// kick jump -- fim <<<-

	// funcoes comuns **********

	// verifica os chaos e planetas usando o raycast. Se nao encontrado, motivo: nao saltar dos planetas ***
	void checkSaltar_f(float v){
		if(mainData.getEnding_f()){
			return;
		}
		
		RaycastHit hit = gravidade_s.getHitRayGround_f();
		if(grounded_v && hit.collider != null && !hit.collider.gameObject.CompareTag("enemieInativo") && !diveSmashPluss_v){
			Debug.DrawLine(transform.position, hit.point);
			if(!levaDano_v){
				if(!empurrado_v){
					if(!escorrega_v){
						if(grounded_v){
							if(
								!dash_s.getDashmove_f() && 
								!preStrong_v
							){
								// This return skips the reset at the end, so empurrado_v and
								// escorrega_v only clear on a step that did not steer. Each set
								// therefore blocks ground steering for one physics step.
								rigidbody.velocity = transform.right * ipn * vel * Time.fixedDeltaTime;
								return;
							}else if(
								!atacando_v && 
								dash_s.getDashmove_f()
							){
								if(!dashPunch_v){
									if(getDirection_f() == "di"){
										rigidbody.velocity = transform.right * (
											dash_s.getForceDash_f() + (ipn * 200)
										) * Time.fixedDeltaTime;
									}else{
										rigidbody.velocity = -transform.right * (
											dash_s.getForceDash_f() + 
											(ipn * -1 * 200)
										) * Time.fixedDeltaTime;
									}
								}else{
									if(getDirection_f() == "di"){
										rigidbody.velocity = transform.right * (
											dash_s.getForceDashPunch_f() + (ipn * 200)
										) * Time.fixedDeltaTime;
									}else{
										rigidbody.velocity = -transform.right * (
											dash_s.getForceDashPunch_f() + 
											(ipn * -1 * 200)
										) * Time.fixedDeltaTime;
									}
								}
							}
						}
					}
				}
			}
		}else{
			
			// velocidade do dash no ar
			if(dash_s.getDashmoveAir_f()){
				if(!dashPunch_v){
					if(getDirection_f() == "di"){
						zeraRGvelocity_f();
						
						rigidbody.velocity = transform.right * (
							dash_s.getForceDash_f() + 
							(ipn * 200)
						) * Time.fixedDeltaTime;
						
						
						gravidade_s.velGAir = 0f;
						caindo_v = true;
					}else{
						zeraRGvelocity_f();
						
						rigidbody.velocity = -transform.right * (
							dash_s.getForceDash_f() + 
							(-ipn * 200)
						) * Time.fixedDeltaTime;
						
						gravidade_s.velGAir = 0f;
						caindo_v = true;
					}
				}else{
					if(getDirection_f() == "di"){
						zeraRGvelocity_f();
						
						rigidbody.velocity = transform.right * (
							dash_s.getForceDashPunchAir_f() + 
							(ipn * 200)
						) * Time.fixedDeltaTime;
						
						
						gravidade_s.velGAir = 0f;
						caindo_v = true;
					}else{
						zeraRGvelocity_f();
						
						rigidbody.velocity = -transform.right * (
							dash_s.getForceDashPunchAir_f() + 
							(ipn * -1 * 200)
						) * Time.fixedDeltaTime;
						
						gravidade_s.velGAir = 0f;
						caindo_v = true;
					}
				}
				
				return;
			}
			
			// limite velidade aerea
			limitVelAir_f();
		}
		empurrado_v = false;
		escorrega_v = false;
	}

	/// <summary>
	/// Adds steering force in the air and brakes with 1.9 times that force once the local sideways
	/// speed passes maxvelXAir (5.7 for velR 300). localangularvelocity comes from the last Update.
	/// </summary>
	public void limitVelAir_f(){
		rigidbody.AddForce(transform.right * ipn * vel * velAir * Time.deltaTime);

		if(localangularvelocity.x > maxvelXAir){
			rigidbody.AddForce(-transform.right * 1.9f * vel * velAir * Time.deltaTime);
		}
		if(localangularvelocity.x < -maxvelXAir){
			rigidbody.AddForce(transform.right * 1.9f * vel * velAir * Time.deltaTime);
		}
	}

	public void setEscorrega_f(bool evt){
		escorrega_v = evt;
	}

	/// <summary>
	/// Pushes along up (or down when inverte is -1) with the 0.018 force scale, only when airborne
	/// and not closer to the planet than distancePlanetaApEnable_v.
	/// </summary>
	public void investidaUp_f(float force, int inverte){
		if(Time.timeScale == 0){
			return;
		}
		
		if(grounded_v){
			return;
		}
		
		if(gravidade_s.getDistanciaPlaneta_f() < distancePlanetaApEnable_v){
			print("no no no");
			return;
		}

		Vector3 heightVector;
		heightVector = new Vector3();
		heightVector = transform.up * force * inverte;
		rigidbody.AddForce(heightVector * 0.018f);
	}

	/// <summary>
	/// Pushes along the facing. Example: force 10000 while facing "es" gives -180 along right;
	/// paused frames add nothing.
	/// </summary>
	public void investida_f(float force){
		if(Time.timeScale == 0){
			return;
		}
		
		Vector3 heightVector;
		heightVector = new Vector3();
		int v = 1;
		if(direcao_v != "di"){
			v = -1;
		}
		heightVector = transform.right * force * v;
		rigidbody.AddForce(heightVector * 0.018f);
	}
	
	/// <summary>
	/// Pushes against the facing with the same 0.018 scale.
	/// </summary>
	public void recuada_f(int force){
		Vector3 heightVector;
		heightVector = new Vector3();
		
		int v = -1;
		if(direcao_v != "di"){
			v = 1;
		}
		
		heightVector = transform.right * force * v;
		rigidbody.AddForce(heightVector * 0.018f);
	}
	
	
	/// <summary>
	/// Stops a drill at once, e.g. on damage: ends drilling, shows the drill effect, restarts the
	/// short lockout, and shrinks and hides the drill object.
	/// </summary>
	void cancelDrill_f(){
		if(!usingDrill_v){
			return;
		}
		
		// emergencia
		drillMinTimeEnded_v = true;
		blockTempDrill_v = false;
		drilling_v = false;
		// *************
		
		
		blockVira_v = false;
		
		dashPunch_v = false;
		
		drilling_v = false;
		drillEffect_v.SetActive(true);
		StopCoroutine("minTimeDrill_f");
		StopCoroutine("blockTempDrill_f");
		StopCoroutine("minTimeDrill_f");
		StopCoroutine("blockTempDrill_f");
		StartCoroutine("blockTempDrill_f");
		
		player_s.getBrocaScale_f().config_f(0.15f, 0f, true);
		player_s.getBrocaScale_f().start_f();
		
		player_s.getBroca_f().active = false;
	}
	
	/// <summary>
	/// Ground attack input. The drill and tornado powers take over the attack key here. Without a
	/// power, a running combo advances on key-down, but the first hit fires on key-up, so a held
	/// key can become the strong attack in strong_f instead.
	/// </summary>
	void gp_f(){
		
		if(mainData.getEnding_f()){
			return;
		}
		
		// condicoes
		// *******
		if(!grounded_v){
			return;
		}
		if(preparaSalto_v){
			return;
		}
		if(levaDano_v){
			return;
		}
		if(blockAtack_v){
			return;
		}
		if(an_v.GetCurrentAnimatorStateInfo(0).IsName("ladingSmash")){
			return;
		}
		if(an_v.GetCurrentAnimatorStateInfo(0).IsName("recoverySmash")){
			return;
		}
		if(dash_s.getDashmove_f()){
			return;
		}
		if(dash_v){
			return;
		}
		
		// power drill -------------
		if(usingDrill_v){
			// Key-down starts a drill attempt and key-up asks it to end; drillEndCondition_f
			// enforces the minimum time.
			if(Input.GetKeyDown(inputManager_s.getCodeKeyBoard_f("Attack")) || Input.GetKeyDown (inputManager_s.getCodeKeyJoyPad_f("Attack"))){
				StopCoroutine("drillStartCondition_f");
				StartCoroutine("drillStartCondition_f");
			}
			
			
			if(Input.GetKeyUp(inputManager_s.getCodeKeyBoard_f("Attack")) || Input.GetKeyUp(inputManager_s.getCodeKeyJoyPad_f("Attack"))){
				drillEndCondition_f();
			}
			
			if(!drilling_v){
				drillEffect_v.active = true;
			}else{
				drillEffect_v.active = false;
			}
			
			return;
		}
		
		if(drillEffect_v.active){
			drillEffect_v.active = false;
		}
		// ---------------------------
		
		// power tornado -----
		if(usingTornado_v){
			if(!tornadoEffect_v.active){
				tornadoEffect_v.active = true;
			}
			
			if(Input.GetKeyDown(inputManager_s.getCodeKeyBoard_f("Attack")) || Input.GetKeyDown(inputManager_s.getCodeKeyJoyPad_f("Attack"))){
				if(!atacando_v){
					addTornado_f();
				}
			}
			return;
		}
		
		if(tornadoEffect_v.active){
			tornadoEffect_v.active = false;
		}
		// ---------------

		if(numGP > -1){
			// The touch-control flags are cleared once used, so one touch produces one attack.
			if(Input.GetKeyDown(inputManager_s.getCodeKeyBoard_f("Attack")) || Input.GetKeyDown(inputManager_s.getCodeKeyJoyPad_f("Attack")) || cm_s.atackBegan_v){
				cm_s.atackUp_v = false;
				cm_s.atackBegan_v = false;
				gpCondition_f();
			}
		}else if(numGP == -1){
			if(Input.GetKeyUp (inputManager_s.getCodeKeyBoard_f("Attack")) || Input.GetKeyUp(inputManager_s.getCodeKeyJoyPad_f("Attack")) || cm_s.atackUp_v){
				
				if(dash_s.getDrillUpKey()){
					return;
				}
				
				cm_s.atackUp_v = false;
				cm_s.atackBegan_v = false;
				gpCondition_f();
				countBegan++;
			}
		}
	}

	/// <summary>
	/// Advances the ground combo. Without a hit the index goes 0, 1, then back to -1 and up to 0,
	/// so only the first two names alternate. After a hit it climbs to the last name and stays
	/// there. Missile power fires a missile instead. Presses are refused while two are already
	/// counted, while strong, smash or a dash is running, and once numGP reaches maxAttacks_v.
	/// </summary>
	void gpCondition_f(){
		if(blockAtack_v){
			return;
		}
		if (numCombando_v >= 2){
			return;
		}
		if(strong_v){
			return;
		}
		if(smash_v){
			return;
		}
		if(!grounded_v){
			return;
		}
		if(numGP >= maxAttacks_v){
			return;
		}
		if(dash_s.getDashmove_f()){
			return;
		}
		
		if(usingMissel_v){
			misselShotGrounded_f();
			return;
		}
		
		numAP = -1;

		if(!hit_v){
			if(numGP >= 1){
				numGP = -1;
			}

			if(numGP < maxComboNoHit_v - 1){
				numGP = numGP + 1;
			}else{
				numGP = 0;
			}
			if(numGP < maxComboNoHit_v){
				numCombando_v = numCombando_v + 1;
			}

		}else{
			if(numGP < atacksStatus_gp.Length - 1){
				numGP = numGP + 1;
			}
			if(numGP < atacksStatus_gp.Length){
				numCombando_v = numCombando_v + 1;
			}
		}

		if(numGP >= atacksStatus_gp.Length){
			numGP = 0;
			return;
		}

		atackStatus = atacksStatus_gp[numGP];
		
		proximoAtackGp[numGP] = true;

		// With no attack playing the step starts now; otherwise it is buffered for the animation's
		// "start" event. Tolerance skips the wait.
		if(!toleranciaCombo_v){
			if(!combo_v && !atacando_v){
				atack_f();
				proximoAtaqueEnabled_v = false;
			}else{
				proximoAtaqueEnabled_v = true;
			}
		}else{
			atack_f();
			toleranciaCombo_v = false;
		}
	}
	
	/// <summary>
	/// Ends a dash punch in full: plays the falling clip if airborne, ends every dash phase, resets
	/// attack state and ends the punch collider.
	/// </summary>
	public void cancelDashPunch_f(){
		if(!grounded_v){
			an_v.Play("playerCaindo");
		}
		
		dashPunch_v = false;
		dash_s.endDashMoveEvent_f();
		dash_s.endDashImmune_f();
		
		// STOP ------------------------------
		dash_s.cancelDash_f();
		dash_s.endDashMoveAirEvent_f();
		
		dash_s.endDashAnEvent_f();
		
		dashCancelAttaks_f();
		
		
		// animation anEvent call!
		dash_s.dashPunchColliderEnd_f();
	}

	/// <summary>
	/// Spawns a tornado owned by the player and pushed 1080 along the facing, then locks attacks
	/// for 0.5 s. It is refused while both slots hold a tornado or an attack is running.
	/// </summary>
	void addTornado_f(){
		if(tornado_a[0] != null && tornado_a[1] != null){
			return;
		}
		if(atacando_v){
			return;
		}
		
		atacando_v = true;
		
		if(grounded_v){
			an_v.Play("gpTornado");
		}else{
			an_v.Play("apTornado");
		}
		

		// audio
		addAudio.add_f(player_s.getAudioWooshB_f(), transform.position);
		
		GameObject g1 = Instantiate(player_s.getTornado_f(), transform.position, transform.rotation) as GameObject;
		g1.GetComponent<apontGameObject>().target_v.GetComponent<dono>().setDono_f(gameObject);
		g1.GetComponent<constanteMove>().direcao_v = direcao_v;
		int vel = 60000;
		if(direcao_v == "di"){
			g1.rigidbody.AddForce(transform.right * vel * 0.018f);
		}else{
			g1.rigidbody.AddForce(-transform.right * vel * 0.018f);
		}
		
		// Destroyed tornados compare equal to null, which frees their slot for reuse.
		if(tornado_a[0] == null){
			tornado_a[0] = g1;
		}else{
			tornado_a[1] = g1;
		}
		
		StopCoroutine("cancelaAtaqueTornado_f");
		StartCoroutine("cancelaAtaqueTornado_f");
	}
	
	IEnumerator cancelaAtaqueTornado_f(){
		yield return new WaitForSeconds(0.5f);
		atacando_v = false;
	}
	
	public bool getDrilling_f(){
		return drilling_v;
	}
	
	/// <summary>
	/// Drill movement: facing "es" caps the speed factor at -0.5 or lower and "di" raises it to 0.5
	/// or higher, so the drill keeps moving when input is near 0. The drill model's x scale is
	/// flipped to match the facing.
	/// </summary>
	void drilling_f(){
		if(!usingDrill_v){
			return;
		}
		
		if(!drilling_v){
			return;
		}
		
		float valDash = 0.5f ;
		float i = ipn;
		Vector3 v = player_s.getBroca_f().transform.localScale;
		
		if(direcao_v == "es" && i >= -valDash){
			i = -valDash;
		}
		if(direcao_v == "di" && i <= valDash){
			i = valDash;
		}
		
		if(direcao_v == "es" && v.x > 0){
			v.x = v.x * -1;
		}
		if(direcao_v == "di" && v.x < 0){
			v.x = v.x * -1;
		}
		
		player_s.getBroca_f().transform.localScale = v;
		
		rigidbody.velocity = transform.right * i * velR * Time.deltaTime;
	}
	
	/// <summary>
	/// Starts a drill unless an attack is running or the lockout is active. It arms the
	/// minimum-time timer, locks turning, and after 0.08 s shows the drill, or cancels it if the
	/// player was hit in between.
	/// </summary>
	IEnumerator drillStartCondition_f(){
		bool blockFunction_v = false;
		if(atacando_v){
			blockFunction_v = true;
		}
		
		if(blockTempDrill_v){
			blockFunction_v = true;
		}
		
		if(!blockFunction_v){
			drillMinTimeEnded_v = false;
			atacando_v = true;
			an_v.Play("drillPunchStart");
			
			StopCoroutine("minTimeDrill_f");
			StartCoroutine("minTimeDrill_f");
			
			drilling_v = true;
			disableViraEvent_f();
			
			yield return new WaitForSeconds(0.08f);
			if(!levaDano_v){
				activeBroca_f();
			}else{
				cancelDrill_f();
			}
		}
	}
	
	/// <summary>
	/// Grows the drill to full scale over 0.15 s and starts its collider.
	/// </summary>
	void activeBroca_f(){
		if(!usingDrill_v){
			return;
		}
		
		player_s.getBroca_f().active = true;
		player_s.getBrocaScale_f().config_f(0.15f, 1f, false);
		player_s.getBroca_f().transform.Find("drill").GetComponent<colliderBroca>().start_f();
		player_s.getBrocaScale_f().start_f();
	}

	/// <summary>
	/// A drill ends only after its minimum time, outside the lockout, and while it is still
	/// running; it then plays "drillPunchEnd" and shrinks the drill.
	/// </summary>
	void drillEndCondition_f(){
		if(!drillMinTimeEnded_v){
			return;
		}
		if(blockTempDrill_v){
			return;
		}
		if(!drilling_v){
			return;
		}
		
		an_v.Play("drillPunchEnd");
		StopCoroutine("minTimeDrill_f");
		
		StopCoroutine("blockTempDrill_f");
		StartCoroutine("blockTempDrill_f");
		drilling_v = false;
		player_s.getBrocaScale_f().config_f(0.15f, 0f, true);
		
		player_s.getBrocaScale_f().start_f();
	}
	
	/// <summary>
	/// After 0.2 s a drill whose key was already released ends at once; otherwise it ends on
	/// release, or by force 0.8 s later (1 s in total).
	/// </summary>
	IEnumerator minTimeDrill_f(){
		yield return new WaitForSeconds(minTimeDrill_v);
		
		if(!Input.GetKey(inputManager_s.getCodeKeyBoard_f("Attack")) && !Input.GetKey(inputManager_s.getCodeKeyJoyPad_f("Attack"))){
			drillMinTimeEnded_v = true;
			drillEndCondition_f();
		}else{
			drillMinTimeEnded_v = true;
		}
		
		
		yield return new WaitForSeconds(maxTimeDrill_v - minTimeDrill_v);
		
		drillEndCondition_f();
		
		drillMinTimeEnded_v = false;
	}
	
	
	/// <summary>
	/// Also stops the minimum-time timer, so a finished drill cannot be ended twice.
	/// </summary>
	IEnumerator blockTempDrill_f(){
		StopCoroutine("minTimeDrill_f");
		blockTempDrill_v = true;
		yield return new WaitForSeconds(minTimeDrill_v);
		blockTempDrill_v = false;
	}
	
	void misselAirShotCheck(){
	}
	
	/// <summary>
	/// Ground missile with a 0.1 s cooldown.
	/// </summary>
	void misselShotGrounded_f(){
		if(blockMissel_v){
			return;
		}
		
		StartCoroutine(blockMissel_f());
		
		addMissel_f();
	}
	
	
	/// <summary>
	/// Air missile: needs distance from the planet, the cooldown and a shot budget. It marks an
	/// attack for 0.1 s, then restores air gravity 0.2 s later.
	/// </summary>
	void misselShotAir_f(){
		float dis = gravidade_s.getDistanciaPlaneta_f();
		
		if(dis < limitDisPlanetaShotMissel_v){
			return;
		}
		
		if(blockMissel_v){
			return;
		}
		
		if(numMisselAir >= 4){
			return;
		}
		
		numMisselAir++;
		misselAirShoting_v = true;
		StartCoroutine(blockMissel_f());
		
		addMissel_f();
		
		if(!fistShotMissel_v){
			fistShotMissel_v = true;
		}
		
		atacando_v = true;
		
		StopCoroutine("endAtacando_f");
		StartCoroutine("endAtacando_f");
	}
	
	IEnumerator endAtacando_f(){
		yield return new WaitForSeconds(0.1f);
		atacando_v = false;
		
		yield return new WaitForSeconds(0.2f);
		gravidade_s.velGAir = gravidade_s.velGAirR;
	}
	
	/// <summary>
	/// Spawns the launch effect at z -5 and the missile at z 0, from spawn point 1 when facing "di"
	/// and 0 otherwise. The missile gets fall rate 30 from the ground or 20 from the air, an owner,
	/// and animation "misselSobeDesce_3" or "_2".
	/// </summary>
	void addMissel_f(){	
		if(tiroANType_v != 3){
			tiroANType_v = 3;
		}else{
			tiroANType_v = 2;
		}
		
		Vector3 v, v2;
		
		if(direcao_v == "di"){
			v = roketLancher_s.getPointShot_f(1).position;
			v2 = roketLancher_s.getPointShot_f(1).position;
		}else{
			v = roketLancher_s.getPointShot_f(0).position;
			v2 = roketLancher_s.getPointShot_f(0).position;
		}
		
		v.z = -5; 
		v2.z = 0;
		
		GameObject g2, g3;
		
		if(direcao_v == "di"){
			g3 = player_s.addObjReturn_f(player_s.effectStartMisselDi_v, v, transform.rotation);
			g2 = player_s.addObjReturn_f(player_s.misselObjDi_v, v2, transform.rotation);
		}else{
			g3 = player_s.addObjReturn_f(player_s.effectStartMisselEs_v, v, transform.rotation);
			g2 = player_s.addObjReturn_f(player_s.misselObjEs_v, v2, transform.rotation);
		}
		
		if(grounded_v){
			g2.GetComponent<gravidade>().velGAir = 30;
		}else{
			g2.GetComponent<gravidade>().velGAir = 20;
		}
		
		g3.transform.parent = roketLancher_s.transform;
		
		g2.GetComponent<playAnimation>().name = "misselSobeDesce_" + tiroANType_v;
		g2.GetComponent<apontGameObject>().target_v.GetComponent<apontGameObject>().target_v = g2.gameObject;
		g2.GetComponent<dono>().setDono_f(gameObject);
		
		g2.GetComponent<playAnimation>().play_f();
	}
	
	
	IEnumerator blockMissel_f(){

		blockMissel_v = true;
		
		yield return new WaitForSeconds(0.1f);
		
		blockMissel_v = false;
	}
	
	/// <summary>
	/// Advances the air combo. Without a hit the index alternates 0 and 1 while countAttackNullAP_v
	/// climbs; the fifth swing fails at the limit of 4 and starts a fall instead. After a hit it
	/// climbs through the names like the ground combo. Close to the planet, presses are refused
	/// unless a hit has landed.
	/// </summary>
	void apCondition_f(){
		if(dash_s.getDashmove_f()){
			return;
		}
		
		if(usingMissel_v){
			misselShotAir_f();
			return;
		}

		// limita max ataques 
		if(numAP >= maxAttacks_v){
			return;
		}

		if(blockAtack_v){
			return;
		}
		
		// bloqueia atacar muito próximo do planeta
		float dis = gravidade_s.getDistanciaPlaneta_f();
		if(dis < distancePlanetaApEnable_v && !hit_v){
			return;
		}
		
		// ***************
		cm_s.atackBeganAir_v = false;
		
		salta_v = false;

		// ******************************

		numGP = -1;

		if (numCombando_v >= 2){
			return;
		}
		
		if(!hit_v){
			if(numAP >= 1){

						numAP = - 1;
			}

			if(countAttackNullAP_v < maxComboNoHit_v){
				numAP = numAP + 1;
				countAttackNullAP_v = countAttackNullAP_v + 1;
			}else{
				numAP = 0;
				caindo_v = true;
				StopCoroutine("cai_f");
				StartCoroutine("cai_f", 0f);
				return;
			}
			if(numAP < maxComboNoHit_v){
				numCombando_v = numCombando_v + 1;
			}

		}else{
			if(numAP < atacksStatus_ap.Length - 1){
				numAP = numAP + 1;
			}
			if(numAP < atacksStatus_ap.Length){
				numCombando_v = numCombando_v + 1;
			}
		}

		if(numAP >= atacksStatus_ap.Length){
			numAP = 0;
			return;
		}

		atackStatus = atacksStatus_ap[numAP];
		
		proximoAtackAp[numAP] = true;
		
		
		if(!toleranciaCombo_v){
			if(!combo_v && !atacando_v && !airAtacado_v){
				atack_f();
				proximoAtaqueEnabled_v = false;
			}else{
				proximoAtaqueEnabled_v = true;
			}
		}else{
			atack_f();
			toleranciaCombo_v = false;
		}
	}
	
	
	/// <summary>
	/// Scales world x and y velocity by suavisacaoG and adds sideways force from input; at 0.75
	/// each call cuts a quarter of the speed.
	/// </summary>
	void gravidadeAtacandoNoAr_f(float suavisacaoG, int forcaX){
		Vector3 vel_v = rigidbody.velocity;
		vel_v.x = vel_v.x * suavisacaoG;
		vel_v.y = vel_v.y * suavisacaoG;
		rigidbody.velocity = vel_v;
		
		rigidbody.AddForce(transform.right * forcaX * ipn * Time.deltaTime);
	}
	
	/// <summary>
	/// Air attack input. Drill and tornado powers take over the key, an air attack hovers with low
	/// gravity (and sinks slowly after a hit), and a fresh press calls apCondition_f. Nothing runs
	/// once airAtacado_v is set, which lasts until landing or a kick.
	/// </summary>
	void ap_f(){
		
		if(mainData.getEnding_f()){
			return;
		}
		
		if(levaDano_v){
			return;
		}
		if(dash_s.getDashmove_f()){
			return;
		}
		if(airAtacado_v){
			return;
		}
		
		
		// power drill -------------
		if(usingDrill_v){
			if(Input.GetKeyDown(inputManager_s.getCodeKeyBoard_f("Attack")) || Input.GetKeyDown(inputManager_s.getCodeKeyJoyPad_f("Attack"))){
				StartCoroutine("drillStartCondition_f");
				dash_v = false;
			}
			
			
			if(Input.GetKeyUp(inputManager_s.getCodeKeyBoard_f("Attack")) || Input.GetKeyUp(inputManager_s.getCodeKeyJoyPad_f("Attack"))){
				drillEndCondition_f();
			}
			
			if(!drilling_v && !drillEffect_v.active){
				drillEffect_v.active = true;
			}
			if(drilling_v && drillEffect_v.active){
				drillEffect_v.active = false;
			}
			
			return;
		}
		
		if(drillEffect_v.active){
			drillEffect_v.active = false;
		}
		// ---------------------------
		
		// power tornado -----
		if(usingTornado_v){
			if(Input.GetKeyDown(inputManager_s.getCodeKeyBoard_f("Attack")) || Input.GetKeyDown(inputManager_s.getCodeKeyJoyPad_f("Attack"))){
				if(!grounded_v){
					addTornado_f();
					zeraRGvelocity_f();
					numAP = 0;
					dash_v = false;
				}
			}
		}
		// ---------------
		
		// velocidade de caida com ataque
		if(atacando_v && !airAtacado_v && !grounded_v){
			// Only the first swing or first missile damps velocity, which slows the jump into a
			// hover.
			if(numAP == 0 || numMisselAir == 0){
				gravidadeAtacandoNoAr_f(0.75f, 1000);
			}
			
			rigidbody.AddForce(transform.right * ipn * 100 * Time.deltaTime);
			gravidade_s.velGAir = 0.4f;
			
			if(fistHit_v){
				
				zeraRGvelocity_f();
				
				Vector3 v;
				v = -transform.up * 0.3f;
				
				rigidbody.velocity = v;
			}
		}
		
		
		
		
		// Marks the player as falling on every airborne frame where air attacks are still allowed,
		// restarting cai_f each time.
		if(!airAtacado_v && !grounded_v){
			caindo_v = true;
			StopCoroutine("cai_f");
			StartCoroutine("cai_f", 0f);
		}
		
		if(usingTornado_v){
			return;
		}
		
		
		if(Input.GetKeyDown(inputManager_s.getCodeKeyBoard_f("Attack")) || Input.GetKeyDown(inputManager_s.getCodeKeyJoyPad_f("Attack")) || cm_s.atackBeganAir_v){
			if(!grounded_v){
				cm_s.atackUpAir_v = false;
				cm_s.atackBeganAir_v = false;
				dash_v = false;
				apCondition_f();
			}
		}
	}
	
	/// <summary>
	/// Clears both buffers with one index; both arrays were sized to the same length in Start.
	/// </summary>
	public void zeraProximoAtaque_f(){
		for(int i = 0; i < proximoAtackGp.Length; i++){
			proximoAtackGp[i] = false;
			proximoAtackAp[i] = false;
		}
	}
	
	/// <summary>
	/// Setting numCombando_v to 2 makes both condition methods refuse presses until a combo event
	/// or landing resets it.
	/// </summary>
	public void cancelAp_f(){
		zeraProximoAtaque_f();
		numCombando_v = 2; 
		hit_v = false;
		atacando_v = false;
		numAP = -1;
	}
	
	/// <summary>
	/// A landed hit switches the combos to their hit progression; name_v is not read.
	/// </summary>
	public void playerAcertaHit_f(string name_v){
		hit_v = true;
		fistHit_v = true;
	}

	/// <summary>
	/// Marks an attack as running with a combo window open and locks turning; the next press is
	/// buffered rather than played.
	/// </summary>
	public void atackEvent_f(){
		atacando_v = true;
		combo_v = true;
		
		blockVira_v = true;
	}
	
	public void enableViraEvent_f(){
		blockVira_v = false;
	}
	
	public void disableViraEvent_f(){
		blockVira_v = true;
	}
	
	/// <summary>
	/// An attack animation's end: clears both combos and unlocks turning. In the air it also sets
	/// airAtacado_v, which ends air attacks until landing or a kick.
	/// </summary>
	public void noAtackEvent_f(){
		hit_v = false;
		atacando_v = false;
		numAP = -1;
		numGP = -1;
		
		atackStatus = string.Empty;
		
		zeraProximoAtaque_f();
		
		numCombando_v = 0;
		
		if(!grounded_v){
			airAtacado_v = true;
		}
		
		blockVira_v = false;
	}
	
	/// <summary>
	/// Like noAtackEvent_f, but it opens the tolerance window so the next press attacks at once,
	/// and it leaves atacando_v as it is.
	/// </summary>
	public void cancelAttackEvent_f(){
		toleranciaCombo_v = true;
		
		hit_v = false;
		numAP = -1;
		numGP = -1;
		
		atackStatus = string.Empty;
		
		zeraProximoAtaque_f();
		
		numCombando_v = 0;
  	
		blockVira_v = false;
		
		
		if(!grounded_v){
			airAtacado_v = true;
		}
	}
	
	/// <summary>
	/// The dash version: it resets the combos and opens tolerance, but does not set airAtacado_v.
	/// </summary>
	public void cancelAttackForDash_f(){
		toleranciaCombo_v = true;
		
		hit_v = false;
		numAP = -1;
		numGP = -1;
		
		atackStatus = string.Empty;
		
		zeraProximoAtaque_f();
		
		numCombando_v = 0;
  	
		blockVira_v = false;
	}

	// evento no **********************
	public void noComboEventGp_f(string status){
		if(status == "start"){
			
			if(proximoAtaqueEnabled_v){
				toleranciaCombo_v = false;
			}else{
				toleranciaCombo_v = true;
			}
			
			if(numGP < 0){
				numGP = 0;
			}
			
			// Clearing combo_v makes the next condition stop before it reads proximoAtackGp past
			// its end.
			if(numGP >= atacksStatus_gp.Length){
				combo_v = false;
			}
			
			if(combo_v && proximoAtackGp[numGP] && atacando_v){
				atack_f();
				proximoAtackGp[numGP] = false;
				
				if(numGP > 0){
					proximoAtackGp[numGP-1] = false;
				}
			}
			
			numCombando_v = 1;
			combo_v = false;
			
			blockVira_v = true;
		}else if(status == "end"){
			toleranciaCombo_v = false;
		}else{
			print("error.001_" + atackStatus + "combo tolerancia/nsete string start ou end na animacao em noComboGp");
		}
		proximoAtaqueEnabled_v = false;
	}
	
	/// <summary>
	/// Same as noComboEventGp_f for the air combo and its buffer.
	/// </summary>
	public void noComboEventAp_f(string status){
		if(status == "start"){
			
			if(proximoAtaqueEnabled_v){
				toleranciaCombo_v = false;
			}else{
				toleranciaCombo_v = true;
			}
			
			if(numAP < 0){
				numAP = 0;
			}
			
			if(combo_v && proximoAtackAp[numAP] && atacando_v){
				atack_f();
				proximoAtackAp[numAP] = false;
				
				if(numAP > 0){
					proximoAtackAp[numAP-1] = false;
				}
			}
			
			numCombando_v = 1;
			combo_v = false;
			
			blockVira_v = true;
		}else if(status == "end"){
			toleranciaCombo_v = false;
		}else{
			print("error.001_" + atackStatus + "combo tolerancia/nsete string start ou end na animacao em noComboAp");
		}
		proximoAtaqueEnabled_v = false;
	}
	
	/// <summary>
	/// Plays atackStatus as an animator state and names the attack collider after it; hammer names
	/// also play the matching clip on the hammer animator when the hammer object is active.
	/// </summary>
	void atack_f(){
		smash_v = false;
		an_v.GetComponent<an>().collider_v.name = atackStatus;
		
		switch(atackStatus){
			case "hamerA":
				if(player_s.getHamer_f().gameObject.active){
					player_s.hamerAn_v.Play("hamerA");
				}
			break;
			
			case "hamerB":
				if(player_s.getHamer_f().gameObject.active){
					player_s.hamerAn_v.Play("hamerB");
				}
			break;
			
			case "hamerC":
				if(player_s.getHamer_f().active){
					player_s.hamerAn_v.Play("hamerC");
				}
			break;
			
			case "hamerA_air":
				if(player_s.getHamer_f().active){
					player_s.hamerAn_v.Play("hamerA");
				}
			break;
			
			case "hamerB_air":
				if(player_s.getHamer_f().gameObject.active){
					player_s.hamerAn_v.Play("hamerB");
				}
			break;
			
			case "hamerC_air":
				if(player_s.getPowerUp_f(0).gameObject.active){
					player_s.hamerAn_v.Play("hamerC");
				}
			break;
		}
		
		an_v.Play(atackStatus);
	}

	/// <summary>
	/// Marks a jump at once; after the delay it ends fistHit_v and restores air gravity.
	/// </summary>
	IEnumerator cai_f(float evt){
		salta_v = true;
		yield return new WaitForSeconds(evt);
		fistHit_v = false;
		gravidade_s.velGAir = gravidade_s.velGAirR;
	}

	/// <summary>
	/// Moves the camera target sideways by evt * sensCamera and tilts it by 1% of that against the
	/// input sign; the lower target copies only x and keeps its height.
	/// </summary>
	void cameraDeslocamento_f(float evt, float sensCamera){
		float vel = 0.01f;

		Vector3 heightVector;
		heightVector = new Vector3();
		heightVector = pointCamera_v.transform.localPosition;
		heightVector.x = evt * sensCamera;
		if(ipn > 0.001f){
			heightVector.y = evt * sensCamera * -vel;
		}
		if(ipn < -0.001f){
			heightVector.y = evt * sensCamera * vel;
		}

		pointCamera_v.transform.localPosition = heightVector;
		
		pointCamera2_v.transform.localPosition = new Vector2(heightVector.x, pointCamera2_v.transform.localPosition.y);
	}


	/// <summary>
	/// Jumps only when grounded, cushioned, not jumping, not in the strong windup and not already
	/// in the jump clip. Force is powerJump_v * V_multi * multiForce, where multiForce is distance
	/// * 0.1 from a planet distance of 11 on: 1.5 at 15, and 1 below 11. It resets all combo state,
	/// blocks kick jumps for 0.1 s and plays the jump sound.
	/// </summary>
	public void preparaSalta_f(float V_multi){
		bool v = false;
		if(preStrong_v){
			v = true;
		}
		if(!grounded_v){
			v = true;
		}
		if(salta_v){
			v = true;
		}
		if(amortecido_v == false){
			v = true;
		}
		if(an_v.GetCurrentAnimatorStateInfo(0).IsName(jumpAn_v)) {
			v = true;
		}

		if(v == false){
			
			endStrongEvent_f();
			
			grounded_v = false;
			preparaSalto_v = true;
			grounded_v = false;
			amorteceSalto_v = false;
			atacando_v = false;
			combo_v = false;
			
			// array kick var
			cm_s.atackBegan_v = false;
			cm_s.atackBeganAir_v = false;
			// ****************
			zeraProximoAtaque_f();
			
			
			numGP = -1;
			numAP = -1;
			atackStatus = string.Empty;
			numCombando_v = 0;
			atacando_v = false;
			diveSmash_v = false;
			
			float multiForce = 1f;
			
			float dis = gravidade_s.getDistanciaPlaneta_f();
			if(dis >= 11f){
				multiForce = gravidade_s.getDistanciaPlaneta_f() * 0.1f;
			}
			
			rigidbody.AddForce(transform.up * powerJump_v * V_multi * multiForce);
			
			corre_v = false;
			parado_v = false;
			preparaSalto_v = false;
			caindo_v = false;
			salta_v = true;
			
			cancelaStrong_f();
			
			gravidade_s.velGAir = gravidade_s.velGAirR;
			
			algoritimoAnimacao_f();
			anJump_f();
			
			StopCoroutine("blockKickJump_f");
			StartCoroutine("blockKickJump_f", 0.1f);
			
			
			addAudio.add_f(player_s.getAudioJumpA_f(), transform.position);
		}
	}
	
	/// <summary>
	/// Moves the player kickAjustHeigth_v along its own up axis: a temporary child turns the local
	/// offset into a world position, which is copied over and then destroyed.
	/// </summary>
	void ajustKickY_f(){
		GameObject phTemp = new GameObject("ph");
		phTemp.transform.position = transform.position;
		phTemp.transform.parent = transform;
		phTemp.transform.localPosition = new Vector3(0, kickAjustHeigth_v, 0);
		phTemp.transform.parent = null;
		
		transform.position = phTemp.transform.position;
		Destroy(phTemp.gameObject);
		// ****************
	}
	
	/// <summary>
	/// Debounce for kickSaltar, 0.1 s.
	/// </summary>
	IEnumerator blockKickSaltar_f(){
		blockKickSaltar_v = true;
		yield return new WaitForSeconds(0.1f);
		blockKickSaltar_v = false;
	}
	
	/// <summary>
	/// Kick jump: stops motion and air gravity, lifts by kickAjustHeigth_v, resets combos and
	/// smash, pushes up by powerJump_v * V_multi * 0.018 and sideways by 450 * ipn * H_multi.
	/// Example: kickJump_f's 25 gives 0.45 * powerJump_v upward. It is refused mid-attack, while
	/// dashing, during a power pickup, after an air hit combo or during an active kick.
	/// </summary>
	public void kickSaltar(float V_multi, float H_multi, string enemieName){
		if(blockKickSaltar_v)
			return;
		
		StartCoroutine(blockKickSaltar_f());
		
		if(atacando_v && atackStatus != string.Empty){
			return;
		}
		if(dash_v){
			return;
		}
		if(getingPowerUp_f()){
			return;
		}
		
		dash_s.cancelDash_f();
		if(numAP > -1 && hit_v){
			return;
		}
		if(kickJumpIdentity_v){
			return;
		}
		
		zeraRGvelocity_f();
		gravidade_s.velGAir = 0f;
				
		ajustKickY_f();
		
		airAtacado_v = false;
		prezoNoAr_v = false;
		
		kickJumpIdentity_v = true;
		grounded_v = false;
		preparaSalto_v = true;
		grounded_v = false;
		amorteceSalto_v = false;
		atacando_v = false;
		combo_v = false;
		
		imovel_v = false;
		
		// array kick var
		zeraProximoAtaque_f();
		
		numGP = -1;
		numAP = -1;
		countAttackNullAP_v = 0;
		atackStatus = string.Empty;
		numCombando_v = 0;
		atacando_v = false;
		diveSmash_v = false;
		
		// investida -------------------
		rigidbody.AddForce(transform.up * powerJump_v * V_multi * 0.018f);
		rigidbody.AddForce(transform.right * 25000 * (ipn * H_multi) * 0.018f);
		// ---------------------
		
		corre_v = false;
		parado_v = false;
		preparaSalto_v = false;
		caindo_v = false;
		salta_v = true;
		smash_v = false;
		desce_v = true;
		
		
		// If the jump clip is already playing, its copy " 0" plays instead, so the animation
		// restarts.
		if(an_v.GetCurrentAnimatorStateInfo(0).IsName(jumpAn_v)) {
			an_v.Play(jumpAn_v + " 0");
		}else{
			an_v.Play(jumpAn_v);
		}
		
		cancelaStrong_f();
		
		addAudio.add_f(player_s.getAudioBounce_f(), transform.position);
		
		StopCoroutine("kickJumpIdentity_f");
		StartCoroutine("kickJumpIdentity_f");
	}
	
	/// <summary>
	/// Drops every strong flag, stops the charge timer, destroys the dust effect and unlocks
	/// turning.
	/// </summary>
	public void cancelaStrong_f(){
		strongSegurado_v = false;
		enableStrongEvent_v = false;
		strong_v = false;
		atacando_v = false;
		preStrong_v = false;
		chargeStrong_v = false;
		chargeStrongLoaded_v = false;
		releaseStrongCharge_v = false;
		blockVira_v = false;
		StopCoroutine("enableEffectChargeStrong_f");
		if(strongChargeEffect_a){
			Destroy(strongChargeEffect_a);
		}
	}
	
	/// <summary>
	/// Jump without preparaSalta_f's checks: clears motion and combo state and applies powerJump_v
	/// * evt, scaled by distance * 0.1 from distance 11 on.
	/// </summary>
	public void salta_f(float evt){
		grounded_v = false;
		grounded_v = false;
		amorteceSalto_v = false;
		atacando_v = false;
		combo_v = false;
		atacando_v = false;
		corre_v = false;
		parado_v = false;
		preparaSalto_v = false;
		caindo_v = false;
		preparaSalto_v = false;
		salta_v = true;
		
		
		// array kick var
		numGP = -1;
		numAP = -1;
		atackStatus = string.Empty;
		numCombando_v = 0;
		zeraProximoAtaque_f();
		
		float multiForce = 1f;
		
		float dis = gravidade_s.getDistanciaPlaneta_f();
		if(dis >= 11f){
			multiForce = gravidade_s.getDistanciaPlaneta_f() * 0.1f;
		}
		
		rigidbody.AddForce(transform.up * powerJump_v * evt * multiForce);
	}
	
	public void amortece_f(){
		amorteceSalto_v = false;
	}
	
	/// <summary>
	/// Ground contact report, where evt is "enemie", "grounded" or "planeta". The first contact
	/// turns the camera on. A running smash plays its landing, and the default layer returns 0.3 s
	/// later. The rest of the reset runs only when the player was airborne, except that an immune
	/// player touching an enemy stops after the first flags.
	/// </summary>
	public void onGround_f(string evt, string nome){
		
		
		if(!encostaChaoPrimeiraVez_v){
			encostaChaoPrimeiraVez_v = true;
			player_s.enableCamera_f();
		}
		
		caindo_v = false;
		enableSmashEvent_v = false;
		ladingSmash_v = false;
		fistHit_v = false;

		// Immune contact with an enemy is not a landing, so the air state below stays as it is.
		if(immuneDano_v && evt == "enemie"){
			return;
		}
		if(evt == "grounded" || evt == "planeta"){
			blockSmash_v = false;
			
			if(!grounded_v){
				// for lead animation
				GetComponent<otherRegisterAh>().bounce_f(null);
				achievments.zeraConcecutiveStompy_f();
			}
		}
		if(evt == "planeta" || evt == "grounded"){
			if(smash_v){
				an_v.Play("ladingSmash");
				an_v.GetComponent<an>().cameraSmash_v.animation.Play();
				smash_v = false;
				amortecido_v = true;

				StartCoroutine(defaultLayerTime_f());
			}
		}
		

		if(grounded_v == true){
			return;
		}
		airAtacado_v = false;
		numCombando_v = 0;
		grounded_v = true;
		salta_v = false;
		airAtacado_v = false;
		gravidade_s.velGAir = gravidade_s.velGAirR;
		numGP = -1;
		numAP = -1;
		countAttackNullAP_v = 0;
		
		numMisselAir = -1;
		
		// -------------------
		atackStatus = string.Empty;
		cm_s.atackStationary_v = false;
		
		misselAirShoting_v = false;
		
		gravidade_s.velGAirR = maxVelG_v;
		
		desce_v = true;
		
		fistShotMissel_v = false;
		
		imovel_v = false;
		
		blockJump_f(false);
		
		dash_v = false;
		dashPunch_v = false;
		dash_s.cancelDash_f();
		
		diveSmash_v = false;
	}
	
	public void setImovel_f(bool evt){
		imovel_v = evt;
	}
	
	public void setBlockSmash_f(bool evt){
		blockSmash_v = evt;
	}
	
	IEnumerator defaultLayerTime_f(){
		yield return new WaitForSeconds(0.3f);
		defaultLayer_f();
	}
	
	/// <summary>
	/// When leaving the ground after the jump clip has played, restores the air-attack state and
	/// marks the jump.
	/// </summary>
	public void offGround_f(){
		if(!grounded_v){
			return;
		}
		if(saltado_v){
			recuperaAtaqueAirVariables_f();
			salta_v = true;
		}
	}
	
	/// <summary>
	/// Clears grounded, cushion and air-attack state so the next landing cushions again and air
	/// attacks are allowed.
	/// </summary>
	public void recuperaAtaqueAirVariables_f(){
			grounded_v = false;
			amortecido_v = false;
			saltado_v = false;
			airAtacado_v = false;
			caindo_v = false;
	}

	/// <summary>
	/// The same reset after timeWait seconds, which also marks a jump.
	/// </summary>
	IEnumerator saidoChao_f(float timeWait){
		yield return new WaitForSeconds(timeWait);
			grounded_v = false;
			amortecido_v = false;
			saltado_v = false;
			airAtacado_v = false;
			caindo_v = false;
			salta_v = true;
	}

	public void setBlockVira_f(bool evt){
		blockVira_v = evt;
	}
	
	/// <summary>
	/// Turns the player toward input beyond 0.1 with the "viraEs_Di"/"viraDi_Es" clips. It waits
	/// while a turn is playing and is refused while turning is locked, a smash charge effect
	/// exists, a smash runs or a dash moves.
	/// </summary>
	public void direcao_f(){
		if(blockVira_v){
			return;
		}
		
		if((bool)smashChargeEffect_a){
			return;
		}
		
		if(smash_v){
			return;
		}
		
		if(dash_s.getDashmove_f()){
			return;
		}
		
		if(grPlayer_v.animation.IsPlaying("viraDi_Es") || grPlayer_v.animation.IsPlaying("viraEs_Di")){
			virando_v = true;
		}else{
			virando_v = false;
		}

		if(!virando_v){
			if(ipn > 0.1f && direcao_v != "di"){
				direcao_v = "di";
				grPlayer_v.animation.Play("viraEs_Di");
			}
			if(ipn < -0.1f && direcao_v != "es"){
				direcao_v = "es";
				grPlayer_v.animation.Play("viraDi_Es");
			}
		}

	}

	/// <summary>
	/// Replays the turn clip for the current facing without checking for a running turn.
	/// </summary>
	public void updateDirection(){
		if(direcao_v == "di"){
			grPlayer_v.animation.Play("viraEs_Di");
		}
		if(direcao_v == "es"){
			grPlayer_v.animation.Play("viraDi_Es");
		}
	}

	/// <summary>
	/// Takes one life and knocks the player back. It cancels dash, drill, strong and smash, blocks
	/// the strong attack for 0.5 s, and pushes 450 up plus (15000 + forcePluss) * 0.018 sideways:
	/// 270 for forcePluss 0, toward -right when direcaoDano is "es". Immunity then lasts
	/// timeImmuneDano_v.
	/// </summary>
	public void levaDano_f(string direcaoDano, int forcePluss, bool noAudio_v){
		if(mainData.getEnding_f()){
			return;
		}
		if(!enabled){
			return;
		}
		
		if(immuneDano_v){
			return;
		}
		
		if(diveSmashPluss_v){
			return;
		}
		
		stats.incremmentHitTaken_f();
		
		dash_v = false;
		dashPunch_v = false;
		dash_s.cancelDash_f();
		
		prezoNoAr_v = false;
		
		cancelDrill_f();
		
		cancelaStrong_f();
		
		StartCoroutine(blockingTempStrong_f());
		blockJump_f(false);
		
		player_s.tiraLife_f(1);
		zeraRGvelocity_f();
		
		chargeSmash_v = false;
		chargeStrong_v = false;
		
		diveSmashPluss_v = false;
		diveSmash_v = false;
		
		corre_v = false;
		atacando_v = false;
		smash_v = false;
		levaDano_v = true;
		immuneDano_v = true;
		// grounded_v is cleared before preparaSalta_f, so that call returns without jumping and
		// the upward push below is the only lift.
		grounded_v = false;
		
		combo_v = false;
		preStrong_v = false;
		strong_v = false;
		ladingSmash_v = false;
		
		gravidade_s.velGAir = gravidade_s.velGAirR;
		
		zeraProximoAtaque_f();

		preparaSalta_f(1);
		rigidbody.AddForce(transform.up * 25000 * 0.018f);
		int forceKick = 15000 + forcePluss;
		
		if(!grounded_v){
			airAtacado_v = true;
		}
		
		if(direcaoDano == "es"){
			rigidbody.AddForce(-transform.right * forceKick * 0.018f);
		}else{
			rigidbody.AddForce(transform.right * forceKick * 0.018f);
		}
		
		if(!noAudio_v){
			addAudio.add_f(player_s.getAudioHit_f(1), transform.position);
		}
		
		StopCoroutine("autoSmashPluss_f");
		
		StopCoroutine("enableEffectChargeStrong_f");
		
		StopCoroutine("immuneDano_f");
		StartCoroutine("immuneDano_f", timeImmuneDano_v);
		
		// achievments
		achievments.setCountKillNoHit_f(0);
	}
	
	/// <summary>
	/// Moves the player to layer 2 and blinks for the given time, then restores the layer, ends
	/// immunity and damage, and makes sure the model is visible.
	/// </summary>
	IEnumerator immuneDano_f(float evt){
		malhaGeoPlayer_v.animation.Play();
		gameObject.layer = 2;
		yield return new WaitForSeconds(evt);
		defaultLayer_f();
		immuneDano_v = false;
		levaDano_v = false;
		malhaGeoPlayer_v.animation.Stop();
		malhaGeoPlayer_v.transform.GetChild(0).renderer.enabled = true;
		malhaGeoPlayer_v.transform.GetChild(1).renderer.enabled = true;
		
		lookView_v.gameObject.SetActive(true);
	}
	
	/// <summary>
	/// Like immuneDano_f, but the blink is chosen by anImmuneDanoSelect_v and the time by
	/// timeImmuneDanoSelect_v.
	/// </summary>
	IEnumerator immuneDanoSelect_f(){
		immuneDano_v = true;
		
		if(anImmuneDanoSelect_v){
			malhaGeoPlayer_v.animation.Play();
		}
		
		gameObject.layer = 2;
		yield return new WaitForSeconds(timeImmuneDanoSelect_v);
		gameObject.layer = myLayer_v;
		immuneDano_v = false;
		levaDano_v = false;
		
		if(anImmuneDanoSelect_v){
			malhaGeoPlayer_v.animation.Stop();
			malhaGeoPlayer_v.transform.GetChild(0).renderer.enabled = true;
			malhaGeoPlayer_v.transform.GetChild(1).renderer.enabled = true;
			
			lookView_v.gameObject.SetActive(true);
		}
	}
	
	/// <summary>
	/// parado_v is true only on the ground when none of the motion, jump, landing, fall, attack,
	/// damage or dash flags is set.
	/// </summary>
	void parado_f(){
		if(!enabled){
			return;
		}
		
		if(!grounded_v){
			parado_v = false;
			return;
		}
		
		bool[] status_v = new bool[9];
		status_v[0] = corre_v;
		status_v[1] = salta_v;
		status_v[2] = amorteceSalto_v;
		status_v[3] = preparaSalto_v;
		status_v[5] = caindo_v;
		status_v[6] = atacando_v;
		status_v[7] = levaDano_v;
		status_v[8] = dash_v;
		
		int falseTotal = 0;
		for(int i = 0; i < status_v.Length; i++){
			if(status_v[i]){
				falseTotal++;
			}
		}
		
		if(falseTotal == 0){
			parado_v = true;
		}else{
			parado_v = false;
		}
	}
	
	public void endLevaDanoEvent_f(){
		levaDano_v = false;
	}
	
	/// <summary>
	/// Picks the animation by priority: the hit clip while damaged, a fresh dash once per dash,
	/// then the strong release. Attacks and dashes keep their own clips; otherwise run, stand, jump
	/// and landing cushion follow, with the hammer copying them when active.
	/// </summary>
	void algoritimoAnimacao_f(){
		if(!enabled){
			return;
		}
		if(diveSmashPluss_v){
			gravidade_s.velGAir = 5f;
		}
		
		if(levaDano_v){
			an_v.Play("hit");
			
			atacando_v = false;

			if(player_s.getPowerUp_f(0).gameObject.active){
				player_s.hamerAn_v.Play("hamerHit");
			}
			return;
		}


		// animation dash
		if(dash_v && !dashPunch_v && !dash_s.getDashFeito_f()){
			if(grounded_v){
				an_v.Play(dashAn_v);
			}else{
				an_v.Play(dashAn_v + "Air");
			}
			dash_s.setDashFeito_f(true);
		}
		
				
		// animacao strong auto release  -----------------
		if(getReleaseStrongCharge_f()){
			if(amorteceSalto_v){
				cancelaStrong_f();
			}
			an_v.Play("strong 0");
		}
		
		if(atacando_v){
			return;
		}
		
		if(dash_v){
			return;
		}

		if(corre_v == true) {
			
			// The run clip does not cut into a jump, its " 0" copy or the air missile clip, and
			// starting it also clears the combo indices.
			if(!amorteceSalto_v){
				if(an_v.GetCurrentAnimatorStateInfo(0).IsName(jumpAn_v) == false) {
					if(an_v.GetCurrentAnimatorStateInfo(0).IsName(jumpAn_v + " 0") == false) {
						if(an_v.GetCurrentAnimatorStateInfo(0).IsName("shotMisselAir") == false){
							if(!levaDano_v){
								an_v.Play(runAn_v);
								
							  	numGP = -1;
								numAP = -1;
								atackStatus = string.Empty;
								
								if(player_s.getHamer_f().gameObject.active){
									player_s.hamerAn_v.Play("hamerRun");
								}
								
								// kick atack enable affter run
								blockVira_v = false;
							}
						}
					}
				}
			}
		}

		if(parado_v == true && salta_v == false && grounded_v == true) {
			an_v.Play(standAn_v);
			if(player_s.getHamer_f().gameObject.active && !an_v.GetCurrentAnimatorStateInfo(0).IsName("HamerC") || !an_v.GetCurrentAnimatorStateInfo(0).IsName("HamerC_air")){
				player_s.hamerAn_v.Play("hamerStand");
			}
		}

		if(saltado_v == false && !(levaDano_v)) {
			saltado_v = true;
			anJump_f();
			
			
		}
		
		if(saltado_v == false && salta_v == true && amorteceSalto_v == false && grounded_v == true && !levaDano_v) {
			saltado_v = true;
			anJump_f();
		}

		if(amorteceSalto_v == true && preparaSalto_v == false && salta_v == false && !levaDano_v) {
			an_v.Play(amorteceAn_v);
			if(player_s.getHamer_f().gameObject.active){
				player_s.hamerAn_v.Play("hamerAmortece");
			}
		}
	}

	/// <summary>
	/// Plays the jump clip and, when the hammer is active, the hammer's jump clip.
	/// </summary>
	void anJump_f(){
		an_v.Play(jumpAn_v);
		if(player_s.getHamer_f().gameObject.active){
			player_s.hamerAn_v.Play("hamerJump");
		}
	}

	void zeraRGvelocity_f(){
		rigidbody.velocity = Vector3.zero;
	}
	
		
	/// <summary>
	/// Returns the same value as getMaxAttacks_f.
	/// </summary>
	public int getMaxAtacks_f(){
		return maxAttacks_v;
	}
}
