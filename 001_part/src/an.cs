/*
 * Relays events from the player's attack animation to its playerControll and player components and
 * shapes the one attack collider for each strike. A strike stores a shape index through
 * startAnimate or setCollider and an attack name through setColliderName. enableCollider or
 * enableCollider_ap with "start" then picks position and scale from the config arrays by that name
 * and index, applies forward pushes and plays a woosh. Any other status disables the collider and
 * may spawn finisher effects. The hyper combo path widens the ground and air shapes once and
 * spawns effect prefabs, and the smash helpers spawn hit effects after short coroutine delays.
 */
using UnityEngine;
using System.Collections;

public class an : MonoBehaviour {
	
	/// <summary>
	/// One hitbox reused by every attack; its name serves as the attack identifier that
	/// enableCollider and enableCollider_ap branch on.
	/// </summary>
	public Collider collider_v;
	public playerControll playerC_s;
	public superAttack   superAttack_s;

	/// <summary>
	/// Ground attack shapes indexed by configColliderNum; both arrays must be longer than any index
	/// a strike stores.
	/// </summary>
	public Vector3[] configPositionCollider_gp;
	public Vector3[] configScaleCollider_gp;
	
	public Vector3[] configPositionCollider_ap;
	public Vector3[] configScaleCollider_ap;

	/// <summary>
	/// Used instead of the ground shapes while the hammer object in anHamerConfig is active.
	/// </summary>
	public Vector3[] configPositionCollider_hamer;
	public Vector3[] configScaleCollider_hamer;
	
	public Vector3   configPositionCollider_strong;
	public Vector3   configScaleCollider_strong;

	public Vector3   configPositionCollider_strongCharge;
	public Vector3   configScaleCollider_strongCharge;

	public Vector3   configPositionCollider_smash;
	public Vector3   configScaleCollider_smash;

	public GameObject cameraSmash_v;
	public anHamerConfig hamerCongig_s;

	public Transform   hamerPointDi_v;
	public Transform   hamerPointEs_v;

	private player player_s;
	/// <summary>
	/// Set once the hyper combo widening has run, so later hyper strikes do not multiply the shapes
	/// again.
	/// </summary>
	private bool scalePluss_v;

	/// <summary>
	/// Shape index for the current strike, read by enableCollider and enableCollider_ap as the
	/// array index.
	/// </summary>
	private int configColliderNum;

	public GameObject[] effectsHyperBasicAttacks_GP;
	public GameObject[] effectsHyperBasicAttacks_AP;

	public Vector3[] positionsHBA_GP;
	public Vector3[] positionsHBA_AP;

	/// <summary>
	/// Active hyper effect slot, where -1 means that side is inactive; the two start methods set
	/// one side and clear the other, and ending a strike resets its own side to -1.
	/// </summary>
	private int gpNum_v;
	private int apNum_v;

	public void Start () {
		player_s = playerC_s.player_s;
		
		// The hitbox stays off until a strike calls enableCollider or enableCollider_ap with
		// "start".
		this.collider_v.enabled = false;
		
		playerC_s = this.gameObject.transform.parent.transform.parent.GetComponent<playerControll> ();

		cameraSmash_v = GameObject.FindWithTag ("smashCamera").gameObject;
		hamerCongig_s = this.gameObject.GetComponent<anHamerConfig> ();
	}

	/// <summary>
	/// Widens every ground and air shape along x by 1.5 and moves its x offset by 1.32 (1.5 ×
	/// 0.88); e.g. scale x 2 becomes 3 and offset x 1 becomes 1.32. Nothing in this class clears
	/// scalePluss_v, so this runs at most once per instance.
	/// </summary>
	private void hyperComboAumentarColliderGolpes_f () {
		if (scalePluss_v == true) {
			return;
		}

		float multi = 1.5f;

		for (int i = 0; i < configScaleCollider_gp.Length; i++) {
			configScaleCollider_gp [i].x *= multi;
		}

		for (int i = 0; i < configScaleCollider_ap.Length; i++) {
			configScaleCollider_ap [i].x *= multi;
		}

		for (int i = 0; i < configPositionCollider_gp.Length; i++) {
			configPositionCollider_gp [i].x *= multi * 0.88f;
		}

		for (int i = 0; i < configPositionCollider_ap.Length; i++) {
			configPositionCollider_ap [i].x *= multi * 0.88f;
		}

		scalePluss_v = true;
	}

	public void smashCamera () {
		cameraSmash_v.animation.Play ();
	}
	
	public void endGetPower_f () {
		player_s.endGetPowerEvent_f ();
	}

	/// <summary>
	/// Clears the attack status and gives the collider that cleared status as its name before
	/// telling the controller the attack ended.
	/// </summary>
	public void endAnimate () {
		if(playerC_s.atackStatus != "") {
			playerC_s.atackStatus = "";
			collider_v.name = playerC_s.atackStatus;
		}
		
		playerC_s.noAtackEvent_f ();
	}

	/// <summary>
	/// Stores the shape index that the collider methods read later, then notifies the controller.
	/// </summary>
	public void startAnimate (int evt) {
		this.configColliderNum = evt;
		playerC_s.atackEvent_f ();
	}

	public void startSmash () {
		playerC_s.startSmashEvent_f ();
	}

	public void endSmash () {
		playerC_s.endSmashEvent_f ();
	}

	public void enableSmash () {
		playerC_s.enableSmashEvent_v = true;
	}

	public void disableSmash () {
		playerC_s.enableSmashEvent_v = false;
	}

	public void endStrong () {
		playerC_s.endStrongEvent_f ();
	}

	public void enableStrong () {
		playerC_s.enableStrongEvent_f ();
	}

	public void disableVira () {
		playerC_s.disableViraEvent_f ();
	}

	public void enableVira () {
		playerC_s.enableViraEvent_f ();
	}

	public void cancelStrongForJump () {
		playerC_s.preStrong_v = false;
	}

	public void investida_f (int num) {
		playerC_s.investida_f (num);
	}

	public void investidaUp_f (int num) {
		playerC_s.investidaUp_f (num, 1);
	}

	/// <summary>
	/// Air handler when the controller is not grounded, ground handler otherwise.
	/// </summary>
	public void noCombo (string evt) {
		if (!playerC_s.grounded_v) {
			noComboAp (evt);
		} else {
			noComboGp (evt);
		}
	}

	public void noComboGp (string evt) {
		playerC_s.noComboEventGp_f (evt);
	}

	public void noComboAp (string evt) {
		playerC_s.noComboEventAp_f (evt);
	}

	public void recuada_f (int num) {
		playerC_s.recuada_f (num);
	}

	public void salta () {
		
	}

	public void amortece () {
		playerC_s.amortece_f ();
	}

	public void caindo () {
		hamerCongig_s.hamerPlay ("hamerCaindo");
	}

	public void setCollider (int evt) {
		configColliderNum = evt;
	}

	/// <summary>
	/// A pending strong charge release replaces the requested name with "strongCharge", which makes
	/// enableCollider use the strong charge shape.
	/// </summary>
	public void setColliderName (string evt) {
		if (playerC_s.getReleaseStrongCharge_f () == true) {
			evt = "strongCharge";
		}
		
		this.collider_v.name = evt;
	}

	/* -> Hyper Combo Arts! */
	private void addEffectHyperBasic_f () {
		// Returns early when the selected slot holds no prefab. If both indices were set, the air
		// slot wins because it is assigned last; e.g. gpNum_v 2 with apNum_v -1 spawns
		// effectsHyperBasicAttacks_GP[2] at offset positionsHBA_GP[2].
		if (apNum_v > -1 && effectsHyperBasicAttacks_AP [apNum_v] == null) {
			return;
		}

		if (gpNum_v > -1 && effectsHyperBasicAttacks_GP [gpNum_v] == null) {
			return;
		}

		GameObject temporary = null;
		Vector3    position = new Vector3 (0, 0, 0);

		if (gpNum_v > -1) {
			temporary = effectsHyperBasicAttacks_GP [gpNum_v];
			position  = positionsHBA_GP [gpNum_v];
		}

		if (apNum_v > -1) {
			temporary = effectsHyperBasicAttacks_AP [apNum_v];
			position  = positionsHBA_AP [apNum_v];
		}

		// Instantiate names copies with a "(Clone)" suffix, so this finds an existing copy of that
		// effect under the player and keeps it from stacking.
		if (temporary.name == "hyperEffect_ap_gp_F" && playerC_s.transform.Find (
			temporary.name + "(Clone)")) {
			return;
		}

		GameObject clonerEffect = Instantiate (
			temporary, 
			this.transform.position, 
			playerC_s.transform.rotation
		) as GameObject;

		clonerEffect.transform.parent = playerC_s.transform;

		// Facing "es" mirrors the effect by negating the x offset and flipping the local x scale;
		// e.g. offset (0.5, 1, 0) becomes (-0.5, 1, 0).
		if (playerC_s.direcao_v == "es") {
			position.x *= -1;
			
			Vector3 ls = clonerEffect.transform.localScale;
			ls.x = ls.x * -1;
			
			clonerEffect.transform.localScale = ls;
		}

		clonerEffect.transform.localPosition = position;

		Quaternion r = new Quaternion (0, 0, 0, 0);
		clonerEffect.transform.rotation = r;
	}

	/// <summary>
	/// Runs only when the attack enable level is exactly 3: widens the shapes, marks the ground
	/// slot active and the air slot inactive, then spawns the effect.
	/// </summary>
	public void startHyperEffect_gp (int num) {
		if (player_s.mainData_s.getAttackEnableNum_f () != 3) {
			return;
		}

		hyperComboAumentarColliderGolpes_f ();

		gpNum_v = num;
		apNum_v = -1;

		addEffectHyperBasic_f ();
	}

	public void startHyperEffect_ap (int num) {
		if (player_s.mainData_s.getAttackEnableNum_f () != 3) {
			return;
		}

		hyperComboAumentarColliderGolpes_f ();

		apNum_v = num;
		gpNum_v = -1;

		addEffectHyperBasic_f ();
	}
	/* <- Hyper Combo Arts! */

	public void enableCollider (string status) {

		if (status == "start") {
			
			checkAnalogFrontForInvestida_f (1);
			
			playerC_s.hit_v = false;
			collider_v.enabled = true;
			
			// With the hammer inactive the shape follows the collider name; with it active the
			// hammer arrays are indexed by configColliderNum.
			if (hamerCongig_s.hamer_v.active != true) {

				if (this.collider_v.name != "strong" && this.collider_v.name != "smash" && this.collider_v.name != "strongCharge") {


					// gp_f2 at or beyond the last combo threshold in attacks_v takes the strong
					// charge shape; e.g. with attacks_v {3, 6, 9}, maxAttacks_v 9 picks it and 8
					// falls back to the indexed ground shape.
					if (this.collider_v.name == "gp_f2" && playerC_s.maxAttacks_v >= player_s.mainData_s.attacks_v [player_s.mainData_s.attacks_v.Length - 1]) {
						collider_v.transform.localPosition = configPositionCollider_strongCharge;
						collider_v.transform.localScale    = configScaleCollider_strongCharge;
					} else {
						collider_v.transform.localPosition = configPositionCollider_gp [configColliderNum];
						collider_v.transform.localScale    = configScaleCollider_gp [configColliderNum];
					}

				} else {
					
					if(this.collider_v.name == "strong") {
						collider_v.transform.localPosition = configPositionCollider_strong;
						collider_v.transform.localScale = configScaleCollider_strong;
					
						playerC_s.gameObject.GetComponent<player>().addHitEffectUp_f();
					}
					
					if(this.collider_v.name == "strongCharge"){
						collider_v.transform.localPosition = configPositionCollider_strongCharge;
						collider_v.transform.localScale = configScaleCollider_strongCharge;
					}
					
					if(this.collider_v.name == "smash"){
						collider_v.transform.localPosition = configPositionCollider_smash;
						collider_v.transform.localScale = configScaleCollider_smash;
					}
					
				}
				
				// gp_e lunges with 74000 only when the axis is below 0.2 while facing "di", or
				// above -0.2 while facing the other way.
				if (this.collider_v.name == "gp_e") {
					if (playerC_s.getDirection_f () == "di") {
						if (playerC_s.getMovePlayerAxis_f () < 0.2f) {
							playerC_s.investida_f (74000);
						}
					} else {
						if (playerC_s.getMovePlayerAxis_f () > -0.2f) {
							playerC_s.investida_f (74000);
						}
					}
				}
				
				// gp_f lunges 25000 in that same axis case and 15000 otherwise; e.g. facing "di",
				// axis 0 gives 25000 and axis 0.5 gives 15000.
				if (this.collider_v.name == "gp_f") {
					if (playerC_s.getDirection_f () == "di") {
						if (playerC_s.getMovePlayerAxis_f () < 0.2f) {
							playerC_s.investida_f (25000);
						} else {
							playerC_s.investida_f (15000);						
						}
					} else {
						if (playerC_s.getMovePlayerAxis_f () > -0.2f) {
							playerC_s.investida_f (25000);
						} else {
							playerC_s.investida_f (15000);
						}
					}
				}
				
			} else {
				collider_v.transform.localPosition = configPositionCollider_hamer [configColliderNum];
				collider_v.transform.localScale    = configScaleCollider_hamer [configColliderNum];
			}
			
			
			
			audioWoosh_f ();
		} else {
			// Resets the ground hyper slot and turns the hitbox off before any finisher runs.
			this.gpNum_v = -1;
			collider_v.enabled = false;
			
			// Finishers at or beyond the last combo threshold: gp_e2 starts the delayed smash hit
			// and gp_f2 releases the strong charge effect.
			switch(this.collider_v.name){
				case "gp_e2":
					if(playerC_s.maxAttacks_v >= player_s.mainData_s.attacks_v[player_s.mainData_s.attacks_v.Length - 1])
          	 			addSmashHitGPE2_f();
				break;
				
				case "gp_f2":
					if(playerC_s.maxAttacks_v >= player_s.mainData_s.attacks_v[player_s.mainData_s.attacks_v.Length - 1]){
						playerC_s.releaseStrongChargeEffect_f();
					}
				break;
			}

			
		}
	}

	/// <summary>
	/// Air counterpart of enableCollider: it always uses the air shape arrays indexed by
	/// configColliderNum, and ap_f lunges with 25000 whatever the axis.
	/// </summary>
	public void enableCollider_ap (string status) {
		if (status == "start") {
			checkAnalogFrontForInvestidaAp_f (1);
			
			playerC_s.hit_v = false;
			collider_v.enabled = true;
			
			collider_v.transform.localPosition = configPositionCollider_ap [configColliderNum];
			collider_v.transform.localScale    = configScaleCollider_ap [configColliderNum];

			if (collider_v.name == "ap_f") {
				playerC_s.investida_f (25000);
			}

			audioWoosh_f ();
		} else {
			this.apNum_v = -1;
			collider_v.enabled = false;
			
			// At or beyond the last combo threshold, ap_e spawns the air smash hit at once and
			// ap_f2 releases the strong charge effect.
			switch(this.collider_v.name){
				
				case "ap_e":
					if(playerC_s.maxAttacks_v >= player_s.mainData_s.attacks_v[player_s.mainData_s.attacks_v.Length - 1])
						addSmashHitAPE_f();
				break;
				
				
				case "ap_f2":
					if(playerC_s.maxAttacks_v >= player_s.mainData_s.attacks_v[player_s.mainData_s.attacks_v.Length - 1]){
					    playerC_s.releaseStrongChargeEffect_f();
					}
				break;
			}
		}
	}

	public void addSmashHit () {
		// Stopping by name before starting restarts the delay instead of running two smash hits
		// side by side; stopping by name only reaches coroutines started by name.
		StopCoroutine("addSmashHitR_f");
		StartCoroutine("addSmashHitR_f");
	}

	private void addSmashHitGPE2_f () {
		StopCoroutine("addSmashHitGPE2R_f");
		StartCoroutine("addSmashHitGPE2R_f");
	}

	/// <summary>
	/// Spawns the air smash effect at the punch arm with z forced to -5, passes the player to
	/// setDono_f on the children smashPlussEs and smashPlussDi, and places the child "an" by
	/// facing.
	/// </summary>
	public void addSmashHitAPE_f () {
		Vector3 ps = player_s.bracoSoco_v.transform.position;
		ps.z = -5f;
		
		GameObject obj = player_s.addObjReturn_f (
            player_s.smashPlussAir_v,
          ps,
          playerC_s.transform.rotation
		);
		
		obj.transform.Find ("an/smashPlussEs").GetComponent<dono> ().setDono_f (
			playerC_s.gameObject
		);
		
		obj.transform.Find ("an/smashPlussDi").GetComponent<dono> ().setDono_f (
			playerC_s.gameObject
		);

		Quaternion r_an = obj.transform.Find ("an").transform.localRotation;
		Vector3 ps_an = obj.transform.Find ("an").transform.localPosition;
		
		if (playerC_s.getDirection_f () == "es") {
			ps_an.x = 1.8f;
			ps_an.y = -0.34f;
			// Writes the raw quaternion z component, not an angle.
			r_an.z  = 0;
		} else {
			ps_an.x = 0.81f;
			ps_an.y = -0.33f;
			r_an.z  = 0;
		}

		obj.transform.Find ("an").transform.localRotation = r_an;
		obj.transform.Find ("an").transform.localPosition = ps_an;
	}

	/// <summary>
	/// After 0.03 s, places the ground smash prefab the same way as the air version but without
	/// owners, then unblocks power gain 0.5 s later.
	/// </summary>
	private IEnumerator addSmashHitGPE2R_f () {
		yield return new WaitForSeconds(0.03f);
		
		Vector3 ps = player_s.bracoSoco_v.transform.position;
		ps.z = -5f;
		
		GameObject obj = player_s.addObjReturn_f (
			player_s.smashPluss_v,
			ps,
			playerC_s.transform.rotation
		);
		
		Quaternion r_an = obj.transform.Find ("an").transform.localRotation;
		Vector3    ps_an = obj.transform.Find ("an").transform.localPosition;
		
		if (playerC_s.getDirection_f () == "es") {
			ps_an.x = 0.2f;
			ps_an.y = 0.56f;
			r_an.z = 0.015f;
		} else {
			ps_an.x = -0.2f;
			ps_an.y = 0.56f;
			r_an.z = -0.015f;
		}

		obj.transform.Find ("an").transform.localRotation = r_an;
		obj.transform.Find ("an").transform.localPosition = ps_an;

		yield return new WaitForSeconds(0.5f);
		playerC_s.setBlockGetPower_f (false);
	}

	/// <summary>
	/// Jumping is blocked while the hit is placed. After 0.03 s it spawns the enhanced smash and
	/// clears the dive flag if that flag is set, or the plain smash effect otherwise. It then plays
	/// the impact sound at the camera, resets the next attack, allows jumping again and unblocks
	/// power gain after another 0.5 s.
	/// </summary>
	private IEnumerator addSmashHitR_f () {
		playerC_s.blockJump_f (true);
		yield return new WaitForSeconds(0.03f);
		
		player player_s = playerC_s.player_s;
		
		if (playerC_s.getDiveSmashPluss_f () == true) {
			
			Vector3 ps = player_s.bracoSoco_v.transform.position;
			ps.z = -5f;
			
			GameObject obj = player_s.addObjReturn_f (
				player_s.smashPluss_v,
				ps,
				playerC_s.transform.rotation
			);
				
			obj.transform.Find ("an/smashPlussEs").GetComponent<dono> ().setDono_f (
				playerC_s.gameObject
			);
			
			obj.transform.Find ("an/smashPlussDi").GetComponent<dono> ().setDono_f (
				playerC_s.gameObject
			);
			
			Quaternion r_an = obj.transform.Find ("an").transform.localRotation;
			Vector3 ps_an = obj.transform.Find ("an").transform.localPosition;
			
			if (playerC_s.getDirection_f () == "es") {
				ps_an.x = 0.2f;
				ps_an.y = 0.56f;
				r_an.z = 0.01f;
			} else {
				ps_an.x = -0.2f;
				ps_an.y = 0.56f;
				r_an.z = -0.015f;
			}
			
			obj.transform.Find ("an").transform.localRotation = r_an;
			obj.transform.Find ("an").transform.localPosition = ps_an;
			
			playerC_s.setDiveSmashPluss_f (false);
		} else {
			
			Vector3 ps = player_s.bracoSoco_v.transform.position;
			ps.z = -5f;
			
			GameObject obj = player_s.addObjReturn_f (
				player_s.hitEffectSmash_v,
				ps,
				playerC_s.transform.rotation
			);
				
			Quaternion r_an = obj.transform.Find ("an").transform.localRotation;
			Vector3 ps_an = obj.transform.Find ("an").transform.localPosition;
			
			if (playerC_s.getDirection_f () == "es") {
				ps_an.x = 0.01f;
				ps_an.y = 0.16f;
				r_an.z = 0.01f;
			} else {
				ps_an.x = -0.15f;
				ps_an.y = 0.15f;
				r_an.z = -0.0175f;
			}
			
			obj.transform.Find ("an").transform.localRotation = r_an;
			obj.transform.Find ("an").transform.localPosition = ps_an;
		}
		
		
		GameObject temporary = Instantiate (
			player_s.getAudioImpactA_f (), 
			Camera.main.transform.position, 
			Quaternion.identity
		) as GameObject;

		playerC_s.zeraProximoAtaque_f ();

		playerC_s.blockJump_f (false);

		yield return new WaitForSeconds (0.5f);
		playerC_s.setBlockGetPower_f (false);
	}

	public void addSmashHitGPE () {
		playerC_s.GetComponent<player> ().addHitEffectSmashPunch_f (new Vector2 (-1, -0.3f), this.playerC_s.transform);
	}

	public void addSmashHitHamer () {
		player player_s = playerC_s.GetComponent<player> ();

		// The hammer smash effect spawns only on the ground, at the hammer point for the facing,
		// followed by the smash camera animation.
		if (!playerC_s.grounded_v) {
			return;
		}
		
		if (playerC_s.direcao_v == "di") {
			player_s.addObj_f (
				player_s.hitEffectSmash_v,
				hamerPointDi_v.position,
				hamerPointDi_v.rotation
			);				
		} else {
			player_s.addObj_f (
				player_s.hitEffectSmash_v,
				hamerPointEs_v.position,
				hamerPointEs_v.rotation
			);
		}
		
		smashCamera ();
	}

	public void endLevaDano () {
		playerC_s.endLevaDanoEvent_f ();
	}
	
	public void setLayer_f (int layer) {
		playerC_s.gameObject.layer = layer;
	}

	public void playAnimate (string evt) {
		// Plays "strongCharge" in place of "strong" once the strong enable level is 2 or more.
		if(evt == "strong" && playerC_s.player_s.mainData_s.getStrongEnableNum_f() >= 2){
			playerC_s.an_v.Play("strongCharge");
		} else {
			playerC_s.an_v.Play(evt);
		}
	}

	/// <summary>
	/// Hammer attacks from the ground or air lists and the smash collider play woosh B; all other
	/// attacks play woosh A.
	/// </summary>
	private void audioWoosh_f () {
		bool canAudio = damageValue.compareNameList_f (
			this.playerC_s.atackStatus,
			damageValue.getListNameHamer_f ()
		);

		bool canAudioAir = damageValue.compareNameList_f (
			this.playerC_s.atackStatus,
			damageValue.getListNameHamerAir_f ()
		);

		if (canAudio || canAudioAir || collider_v.name == "smash") {
			addAudio.add_f (playerC_s.player_s.getAudioWooshB_f (), this.transform.position);
		} else {
			addAudio.add_f (playerC_s.player_s.getAudioWooshA_f (), this.transform.position);
		}
	}

	public void checkAnalogFrontForInvestida_f (int evt) {
		if(collider_v.name == damageValue.getNameAP_f(5) || 
		   collider_v.name == damageValue.getNameGP_f(6) ||
		   collider_v.name == damageValue.getNameSmash_f () 
		 ) {
			return;
		}
	}

	public void checkAnalogFrontForInvestidaAp_f (int evt) {
	}

	private void cancelAttack(string evt){
		// Cancels only for "gpd" while the max attack count is at or below the first threshold;
		// e.g. with attacks_v {3, 6, 9}, a count of 3 cancels and 4 does not.
		if(evt == "gpd" && playerC_s.getMaxAtacks_f() <= player_s.mainData_s.attacks_v[0]){
			this.noComboGp ("end");
			playerC_s.cancelAttackEvent_f ();
		}
	}

	private void endSuperAttack () {
		superAttack_s.endSuperAttack_f ();
	}

}
