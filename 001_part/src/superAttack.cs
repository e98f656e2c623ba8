/*
 * Runs the player's super attack. Update starts it on the ultra key if the hyper attack is loaded
 * and the player is grounded, unhurt, not using a power, not attacking and running or standing; it
 * then clears the loaded flag. startSuperAttack_f makes the rigidbody kinematic, enables the
 * attack collider and hands the camera to geoSegueInSuperAttack_v. It also disables normal
 * control, plays the start animation and moves to layer 20. endSuperAttack_f reverses these and
 * restores layer 8.
 */
using UnityEngine;
using System.Collections;

public class superAttack : MonoBehaviour {
	public inputManager inputManager_s;
	
	public segueConvencional segueSuperAttack_s;
	public segue            cameraSegue_s;
	public GameObject geoSegueInSuperAttack_v;

	public Animator an_v;

	public bool superAttackEnable_v;
	public bool superAttacking_v;

	public playerControll playerC_s;
	public player         player_s;

	public GameObject superAttackCollider_v;
	public gravidade gravidade_s;

	public Rigidbody rg_v;

	void Start () {
		// Any Animator set in the inspector is replaced by playerC_s's animator.
		an_v = playerC_s.an_v;
	}

	IEnumerator superAttackEnable_f()
	{
		yield return new WaitForSeconds( 1 );
		superAttackEnable_v = true;
	}

	public void startSuperAttack_f()
	{
		playerC_s.player_s.main_s.setFazendoSUHA_f(true);
		rg_v.isKinematic = true;
		superAttackCollider_v.gameObject.active = true;

		cameraSegue_s.enabled    = false;
		segueSuperAttack_s.enabled = true;

		superAttacking_v = true;

		playerC_s.enabled  = false;

		an_v.Play("startSuperAttack");
		cameraSegue_s.target_v = geoSegueInSuperAttack_v;

		gameObject.layer = 20;

		player_s.main_s.temaCurto_f(0,0.3f);
		player_s.main_s.zeraPP_f();
	}

	void Update () {
		if(Input.GetKeyDown(inputManager_s.getCodeKeyBoard_f(inputManager.getUltra())) || Input.GetKeyDown(inputManager_s.getCodeKeyJoyPad_f(inputManager.getUltra())))
		{
			if(player_s.main_s.getHyperAttackLoaded_f())
			{
				if(!superAttacking_v)
				{
					if(playerC_s.gravidade_s.grounded_v)
					{
						if(!playerC_s.levaDano_v)
						{
							if(!playerC_s.getUsingPower_f())
							{
								if(!playerC_s.atacando_v)
								{
									  if(playerC_s.corre_v || playerC_s.parado_v )
			    					  {
										startSuperAttack_f();
										player_s.main_s.setHyperAttackLoaded_f(false);
									  }
								}
							}
						}
					}
				}
			}
		}
	}

	public void endSuperAttack_f()
	{
		superAttackCollider_v.gameObject.active = false;
		
		cameraSegue_s.enabled    = true;
		segueSuperAttack_s.enabled = false;
		
		superAttacking_v = false;
		
		playerC_s.enabled  = true;
		cameraSegue_s.target_v = gameObject;
		
		gameObject.layer = 8;

		rg_v.isKinematic = false;

		playerC_s.parado_v = true;

		achievments.zeraInimigoUltraCount_f();

		playerC_s.player_s.main_s.setFazendoSUHA_f(false);

		// If a wave pass was waiting on the super attack, endSuperAttack_f clears that flag and
		// saves the life sphere data.
		if(playerC_s.player_s.main_s.getPassandoDeWave_f())
		{
			playerC_s.player_s.main_s.setPassandpDeWave_f( false );
			print("passei de wave esperando SUHA");
			playerC_s.player_s.main_s.mainData_s.saveLifeEsfera_f();
		}
	}
}
