/*
 * Relays events from an enemy's animation to its enemie_a component and drives the parts that live
 * on the animated object: side attack hitboxes, the spinning cut effect and bubble projectiles. A
 * side hitbox closes itself 0.08 s after opening through inactiveCollider, and the jump attacks
 * set air gravity before notifying the enemy.
 */
using UnityEngine;
using System.Collections;

public class anEnemieA : MonoBehaviour {
	
	public enemie_a enemie_s;

	public GameObject cAttackDi_v;
	public GameObject cAttackEs_v;
	public GameObject cAttackCaida_v;
	public GameObject effectAttackGiroCorte_v;
	/// <summary>
	/// Spawned cut effect, held so that only one copy exists until removeEffectCorte destroys it.
	/// </summary>
	private GameObject effectCorte_r;

	public Transform   atackTargetPosition_v;
	public Transform   atackTargetPositionEs_v;

	public GameObject  atackBolhasDi_v;
	public GameObject  atackBolhasEs_v;


	public void addEffectCorte () {
		// Unity reports a destroyed object as null, so a new effect can be spawned after
		// removeEffectCorte.
		if (effectCorte_r) {
			return;
		}

		if (!effectAttackGiroCorte_v) {
			return;
		}

		effectCorte_r = Instantiate (
			effectAttackGiroCorte_v, 
			enemie_s.centerP_v.transform.position,
			Quaternion.identity
		) as GameObject;

		effectCorte_r.transform.parent = enemie_s.centerP_v.transform;
		// Parented to the enemy's center so it follows the body, 0.3 above it.
		effectCorte_r.transform.localPosition = new Vector3 (0, 0.3f, 0);
	}

	public void removeEffectCorte () {
		if (effectCorte_r) {
			Destroy (effectCorte_r.gameObject);
		}
	}

	/// <summary>
	/// Opens the hitbox on the facing side, schedules it to close after 0.08 s, and tilts ps_v by
	/// writing the raw quaternion y component: -0.25 for "di", 0.25 otherwise.
	/// </summary>
	private void activeCattack_f () {
		Quaternion r = enemie_s.ps_v.localRotation;

		if(enemie_s.direcao_v == "di"){
			cAttackDi_v.collider.enabled = true;
			r.y = -0.25f;

			StartCoroutine (inactiveCollider (cAttackDi_v.collider, 0.08f));
		}else{
			cAttackEs_v.collider.enabled = true;
			StartCoroutine (inactiveCollider (cAttackEs_v.collider, 0.08f));
			r.y = 0.25f;
		}

		enemie_s.ps_v.localRotation = r;
	}

	private void changeRotationPs_f (float evt) {
		Quaternion r = enemie_s.ps_v.localRotation;
		// The value is negated; e.g. 0.25 becomes a y component of -0.25.
		r.y = -evt;
		
		enemie_s.ps_v.localRotation = r;
	}

	public void enableCattackCaida_f (int num) {
		bool e = false;

		// 1 enables the falling attack hitbox; any other number disables it.
		if (num == 1) {
			e = true;
		}

		cAttackCaida_v.collider.enabled = e;
	}

	private IEnumerator inactiveCollider (Collider c, float t){
		yield return new WaitForSeconds (t);
		
		c.enabled = false;
	}

	public void reStartIA3 () {
		enemie_s.reStartIA3Event_f ();
	}

	public void endAnimate () {
		enemie_s.endDanoEvent_f ();
	}

	public void explode () {
		enemie_s.explodeEvent_f ();
	}

	public void setGravity (float gr) {
		// Clears any current velocity when the enemy has a Rigidbody, then sets the air gravity on
		// gravidade.
		if (enemie_s.GetComponent<Rigidbody> ()) {
			enemie_s.gameObject.rigidbody.velocity = Vector3.zero;
		}

		enemie_s.gameObject.GetComponent<gravidade> ().velGAir = gr;
	}

	public void backDanoStrong () {
		enemie_s.backDanoStrongEvent_f ();
	}

	public void spazzyAirRecupere () {
		enemie_s.spazzyAirRecupereEvent_f ();
	}

	public void stand () {
		enemie_s.levaDano_v = false;
	}

	private void endDanoStrong_f () {
		enemie_s.endLevadanoStrongEvent ();
	}

	public void destroyTumor () {
		if (!enemie_s) {
			return;
		}

		enemie_s.destroyTumorEvent_f ();
	}

	public void atackDirection () {
		Vector3 position = atackTargetPosition_v.position;
		Vector3 positionEs = atackTargetPositionEs_v.position;

		GameObject clonerBolha;

		if (enemie_s.getDirecao_f () == "di") {
			clonerBolha = Instantiate (
				atackBolhasDi_v,
				position,
				enemie_s.transform.rotation
			) as GameObject;
		} else {
			clonerBolha = Instantiate (
				atackBolhasEs_v,
				positionEs,
				enemie_s.transform.rotation
			) as GameObject;
		}
	}

	public void endAtacking () {
		enemie_s.setAtacking_f (false);
	}

	public void noBlocking () {
		enemie_s.noBlockEvent_f ();
	}

	public void jumpAttack () {
		setGravity (12);
		enemie_s.jumpAttackEvent_f ();
	}

	public void blockTrigger (int evt) {
		bool endB = false;

		// 1 sets the block trigger; any other number clears it.
		if (evt == 1) {
			endB = true;
		}

		enemie_s.setBlockTrigger_f (endB);
	}

	public void jumpAttackBruty () {
		setGravity (12);
		enemie_s.jumpAttackBrutyEvent_f ();
	}

	public void investidaSoco_f (float force) {
		enemie_s.investidaSocoEvent_f (force);
	}

	public void permiteDeslocamento_f (int evt) {
		// 0 switches movement off; any other value switches it on.
		if (evt == 0) {
			enemie_s.permiteDeslocamentoOffEvent_f ();
		} else {
			enemie_s.permiteDeslocamentoOnEvent_f ();
		}
	}

	private void endBreakBlock () {
		enemie_s.setBreakBlockEvent (false);
	}

	private void recoveryAntiAttack () {
		enemie_s.recoveryAntiAttackEvent ();
	}

	private void endAnimateCicle_f () {
		enemie_s.endAttackBrutty_f ();
	}

}
