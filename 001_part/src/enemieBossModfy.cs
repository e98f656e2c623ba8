/*
 * Keeps a boss enemy supplied with two attached minions and can later release them as free
 * enemies. Update does nothing until the boss's entrance is done. After that it holds the boss
 * still until both slots report arrival, respawns empty slots through a delayed coroutine, and
 * pulls each new minion toward its anchor point. Slot index a ties minion_a, pointMiinon_v and
 * pointMinion_v together, so the three arrays must stay parallel.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine;



public class enemieBossModfy : MonoBehaviour {

		public enemieAir_b  enemie_s;
		public GameObject   minion_v ;
		public Transform[]  pointMiinon_v;

		public GameObject[] minion_a = new GameObject[2] ;
		private int         mpGerado_v;
		/// <summary>
		/// Per-slot state: 0 while the minion travels to its anchor, 1 once it is within
		/// maxDistanceBoss_v.
		/// </summary>
		public  int[] pointMinion_v;
		public float maxDistanceBoss_v = 5;
		/// <summary>
		/// True during a respawn, so only one coroutine runs at a time and other empty slots wait
		/// for later frames.
		/// </summary>
		private bool adding_v;

	    public int getMyMpGerado_f(){

	    	return mpGerado_v;

	    }

	    /// <summary>
	    /// Adds to the counter rather than replacing it.
	    /// </summary>
	    public void setMyMpGerado_f(int numPluss){

	    	mpGerado_v+=numPluss;

	    }



	    public void desprende_f(){

	    	for( int a = 0 ; a <= (minion_a.Length-1) ; a++ ) {

	    		if( minion_a [a] != null ){

	    			desprendendo_f( a );

	    		}

	    	}

	    }


	    private void desprendendo_f( int a ){

	    	// Unparenting the anchor stops it from moving with the boss's transform.
	    	pointMiinon_v[a].transform.parent = null;
	    	enemieAir_b enemieScritp = minion_a[a].GetComponent<enemieAir_b>();

	    	enemieScritp.startIA_f ();
					enemieScritp.setBlockCorre_f(false);
					enemieScritp.setBlockDirecao_f(false);


				  enemieScritp.setMinionBoss_f( null );

				  enemieScritp.defaultFlutua_f();
				  enemieScritp.setMyPoint_f( pointMiinon_v[a].gameObject ) ;

				  enemieScritp.minAltura_v = 11;
    			enemieScritp.alturaFlutuaBaixa_v = 11.7F;
					enemieScritp.forceRegulaDesce_v   = 1500;
					enemieScritp.forceRegulaSobe_v    = 1500;

					// Awake is called again by hand after the new settings are applied.
					enemieScritp.Awake ();

	    }




		// Update is called once per frame
		void Update () {

			 if( !enemie_s.getEntradaFeita_f() ){

			 	return ;

			 }

			 // The boss moves at default speed only when both slots have arrived; otherwise its
			 // speed is 0.
			 if( pointMinion_v[0] == 1 && pointMinion_v[1] == 1){

				enemie_s.defaultVel_f();

			 } else {

			 		enemie_s.setVel_f( 0 ) ;

			 }

				for( int a = 0 ; a <= (minion_a.Length-1) ; a++ ) {

						GameObject minion = null ;

						if(   minion_a[a] != null ){

							minion = minion_a[a];

						}

						//  CRIA MINIONS ///

						if( minion == null && !adding_v){

							StopCoroutine("addNewMinion_f");
							StartCoroutine("addNewMinion_f", a );

						}



						// SEGUE A DIRECAO ////

						if( minion != null && pointMinion_v[a] == 0 ){

								enemieAir_b enemieScript = minion_a[a].GetComponent<enemieAir_b>();

								// Slot 1 turns "di"; every other slot turns "es".
								if( a != 1 ){

									enemieScript.mudaDirecao_f( "es" );

								} else {

									enemieScript.mudaDirecao_f( "di" );

								}

								enemieScript.correMinion_f();


								// With maxDistanceBoss_v 5, a minion 4.8 units from its point
								// marks the slot arrived and raises follow sensibility from 1.5 to
								// 12.
								if( Vector2.Distance( enemieScript.getMyPoint_f().gameObject.transform.position, enemieScript.transform.position ) <= maxDistanceBoss_v ){

										pointMinion_v[a] = 1;
										minion_a[a].GetComponent<segue>().sensibilityx_v = 12;
										minion_a[a].GetComponent<segue>().sensibilityy_v = 12;

								}

						}


				}

		}


		IEnumerator addNewMinion_f( int a ){

						adding_v = true;
						// The slot stays empty for 2 seconds before the minion spawns.
						yield return new WaitForSeconds(2);


							// Spawns at the boss's center point, using this object's rotation.
							minion_a[a] =  Instantiate(minion_v, enemie_s.centerPoint_v.transform.position, transform.rotation) as GameObject;
							enemieAir_b enemieScript = minion_a[a].GetComponent<enemieAir_b>();

							enemieScript.forceRegulaDesce_v   = 3000;
							enemieScript.forceRegulaSobe_v    = 3000;
							enemieScript.minAltura_v          = 9;
							enemieScript.alturaFlutuaBaixa_v  = 11.67F;
							enemieScript.setBlockCorre_f( true );
							enemieScript.setBlockDirecao_f( true );
							enemieScript.setMinionBoss_f( this );
							pointMinion_v[a]     = 0;
							enemieScript.entrataFeita_v = true;
							enemieScript.defaultFlutua_f();
				      enemieScript.setMyPoint_f( pointMiinon_v[a].gameObject ) ;

							minion_a[a].GetComponent<rotationMirror>().target_v = pointMiinon_v[a].transform;
							minion_a[a].GetComponent<segue>().target_v          = pointMiinon_v[a].gameObject;
							minion_a[a].GetComponent<segue>().sensibilityx_v    = 1.5F;
							minion_a[a].GetComponent<segue>().sensibilityy_v    = 1.5F;

							enemieScript.setAlturaFlutuaBaixa_f(11.4F);
							enemieScript.setMyNumMinion_f(a);
							enemieScript.Awake ();

							// Cleared only after setup ends, so the next empty slot can start its
							// respawn.
							adding_v = false;

	    }


}
