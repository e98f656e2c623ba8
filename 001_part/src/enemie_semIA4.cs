/*
 * Runs one enemy from spawn to death. After a random spawn delay, addTumor_f tags it "enemie" and
 * turns on its attack scripts. Update then drives whichever of the three behaviours is switched on
 * by ia1_v, ia2_v and ia3_v. OnTriggerEnter picks a reaction from the name of the hitting
 * collider, lowers life through perdeLife_f and pushes the body through addForce_f, which is
 * limited by the maxDistance_v that the distanceC*_f calls set. Triggers, coroutines and public
 * event methods write the reaction flags, and Update, the IA methods and algoritimoAnimacao_f read
 * them every frame. After death, Update's landing check can start inativo_f, which removes the
 * physics components and calls explodeEvent_f to destroy the object.
 */
using UnityEngine;
using System.Collections;

public class enemie_semIA4 : MonoBehaviour {
/// <summary>
/// Starting life. Start copies it into life_v, so any value typed into life_v in the inspector is
/// replaced.
/// </summary>
public
int    maxLife_v;
public
int    life_v;
/// <summary>
/// Running force per second. Awake multiplies it by the Rigidbody mass, so the acceleration it
/// produces does not depend on mass.
/// </summary>
public
float    vel_v;
/// <summary>
/// Awake also scales this by mass. While the attack animation plays, IA_f copies it into vel_v.
/// Elsewhere the test vel_v == velAtack_v stands for "attacking": contact then hurts the player and
/// player hits are ignored.
/// </summary>
public
float    velAtack_v;
/// <summary>
/// Knockback reach. addForce_f pushes only while the hitter is nearer than this, and Update stops
/// the body once the player is at least this far away. The distanceC*_f methods set it per hit and
/// zeraDistance clears it.
/// </summary>
public
float    maxDistance_v;
/// <summary>
/// Drift force during the spawn delay. Start scales it by a random factor between 0.1 and 1.5.
/// </summary>
public
float velEscolhendoPosicao_v;
/// <summary>
/// Seconds that neutroAttack_f keeps neutroAttack_v set.
/// </summary>
public
float autoAtackTime_v;
/// <summary>
/// IA_f starts a neutral attack when the player is this close and its other conditions hold.
/// </summary>
public
    float    minDistanceAutoAtack_v;
public
    bool    ia4_v;
public
    bool    ia3_v;
public
    bool    ia2_v;
public
    bool    ia1_v;
/// <summary>
/// anDano_f sets this on every reaction it plays. endDanoEvent_f, levanta_f and the attack branches
/// clear it. While it is true, IA_f and algoritimoAnimacao_f return early.
/// </summary>
public
    bool    levaDano_v;
/// <summary>
/// Set only by morre_f. It blocks further damage reactions, knockback from addForce_f and new
/// animations from anDano_f.
/// </summary>
public
    bool    morre_v;
public
    bool    corre_v;

public
    bool    parado_v;

/// <summary>
/// Public: moves the object to world z evt and keeps x and y.
/// </summary>
public
void changeZ_f(float evt){
transform.position = new Vector3(transform.position.x,transform.position.y,evt);
}
/// <summary>
/// Set by a strong hit. While it is true, Update skips the distance stop so the launch is not cut
/// short, and its landing branch lays the enemy down.
/// </summary>
public
    bool    levaDanoStrong_v;
public
    bool    collidesPlayer_v;

/// <summary>
/// Set by hits taken in the air. atacadoNoAr_f then holds the enemy still in the air for a limited
/// number of frames.
/// </summary>
public
    bool    atacadoNoAr_v;

public
    bool    caiNoAr_v;

public
    bool    attacking_v;

/// <summary>
/// checkGroundedPosDead_f sets this 0.1 s after a strong hit or a death. The landing branches in
/// Update need it and clear it.
/// </summary>
public
    bool    checkGrounded_v;

/// <summary>
/// Set when inativo_f starts. It stops IA_f, the ia2 attack start, animation choice and the death
/// landing branch.
/// </summary>
public
	bool inativado_v;

public
    bool    neutroAttack_v;

/// <summary>
/// Used only by ia3. It is true while levanta_f keeps the enemy knocked down; meanwhile only smash
/// hits land and the attack colliders stay off.
/// </summary>
public
    bool    viradoIA3_v;

public
    GameObject gr_v;

public
    GameObject[] hitEffect_v;

public
    GameObject hitEffectStrong_v;

public
    GameObject hitEffectSmash_v;

public
    GameObject    effectDestroyTumor_v;

public
    GameObject    objActiveOnStartIA_v;

public
    GameObject    effectDeath_v;

public
    GameObject    centerP_v;

public
    Animator    an_v;

/// <summary>
/// Name of the next reaction state for anDano_f. Most hits alternate it between a name and the same
/// name followed by " 0".
/// </summary>
public
    string    anDano_v;

/// <summary>
/// With "di", corre_f and the spawn drift push along transform.right. With any other value they
/// push along -transform.right.
/// </summary>
public
    string    direcao_v;

public
    pushOnCollider    noPush_s;

public
    dropItem    dropItem_s;

/// <summary>
/// Attack hit scripts. IA_f and IA2_f toggle the collider of element 0, so that element must be set
/// for ia1 and ia2.
/// </summary>
public
    hitPlayer[]    colliderAttack_v;

/// <summary>
/// Sign used in knockback forces. perdeLife_f sets it to 1 when the player's direcao_v is "di" and
/// to -1 otherwise.
/// </summary>
private
int inverte = 1;
/// <summary>
/// Running force kept from Awake, so IA_f can restore vel_v after an attack.
/// </summary>
private
float    velR_v;

/// <summary>
/// Distance from this enemy to the hitter. It is set at each hit and by Update every frame, and
/// addForce_f compares it with maxDistance_v.
/// </summary>
private
    float    distanciaColliderHit_v;

/// <summary>
/// Threshold for the 0–3 roll in startCorre_f. At 1 (near the player) 3 of 4 rolls attack; at 2, 2
/// of 4 do.
/// </summary>
private
    int attackProbability_v;

/// <summary>
/// Number of frames atacadoNoAr_f holds an enemy hit in the air. Awake sets it to 30.
/// </summary>
private
    int maxCountAtacadoNoAr_v;

private
    int countAtacadoNoAr_v;

/// <summary>
/// True from Awake until addTumor_f finishes its delay. IA_f, IA3_f and algoritimoAnimacao_f do
/// nothing while it is set.
/// </summary>
private
    bool    escolhendoPosicao_v;

/// <summary>
/// Set once the turn animation for the current direction has played, so updateDirecao_f and IA_f do
/// not replay it every frame. It is cleared whenever a new direction is picked.
/// </summary>
private
bool virado_v;

private
GameObject player_v;

private
    GameObject cameraSmash_v;

/// <summary>
/// Child point 2.01 above the origin. smashKick_f moves the player onto it, and IA_f hides it
/// during an attack.
/// </summary>
private
GameObject pointHead_v;

private
GameObject tumor_v;

private
    Quaternion rotationDeath_v;

/// <summary>
/// gr_v's scale as captured in Awake, restored when an attack starts.
/// </summary>
private
    Vector3 defaultGrScale_v;
/// <summary>
/// Base reach for distanceC1_f and distanceC2_f.
/// </summary>
private
float maxDis = 1.05f;
/// <summary>
/// Fraction of foceDanoR used when the hitter is in the outer 8% of maxDistance_v.
/// </summary>
float    sensReduzForce = 0.5f;
/// <summary>
/// Knockback force per hit, before addForce_f multiplies it by Time.deltaTime.
/// </summary>
public
float foceDanoR = 4000f;
/// <summary>
/// Direction received through lastDirecaoEvent_f. IA_f plays a turn only when direcao_v differs
/// from it.
/// </summary>
private
string lastDirecao_v;
private
playerControll	PC_s;
private
float heightCollider_v;
private
Vector3 centerCollider_v;
/// <summary>
/// Capsule height and center used while an ia3 enemy crouches to run. The standing values are
/// captured in Awake.
/// </summary>
private
float    heightDownCollider_v;
private
Vector3 centerDownCollider_v;
private
mainGamePlay    main_s;

/// <summary>
/// While this is true, OnTriggerEnter ignores every trigger. blockTrigger_f sets it for a limited
/// time.
/// </summary>
private
    bool blockTrigger_v;

/// <summary>
/// Smash hits are ignored unless setSmashEnable_f has turned this on.
/// </summary>
private
    bool smashEnable_v;
public
    float    jumpSmashKickInfluencePluss_v;

private
    bool caidoMorto_v;

/// <summary>
/// Set by morreLapadaUp_f. Update's death landing branch and its grounded gravity reset both need
/// it to be false.
/// </summary>
private
    bool deadUp_v;

/// <summary>
/// World point where an ia1 attack began. IA_f ends the attack after 5 units of travel from it.
/// </summary>
private
    GameObject startAttackPoint_v;

/// <summary>
/// True from the ia2 jump takeoff until landing. Update's distance stop is skipped meanwhile.
/// </summary>
private
    bool jumpIA2_v;

/// <summary>
/// Blocks the ia2 landing check for 0.2 s after takeoff, so the check cannot fire at the moment of
/// the jump.
/// </summary>
private
    bool blockJumpIA2_v;

/// <summary>
/// Seconds that levanta_f keeps a knocked-down enemy on the ground.
/// </summary>
public
float secondTimeFall_v = 0.5f;

public
string    anNameGroundedFall_v    = "groundedDead_a";

public
string    anNameGroundedFallMorto_v    = "groundedDead_a";

public
string    anNameLapadaStrongSemMorrer_v    = "dead_b2";

public
string    anNameGetUpFall_v = "getUp";

public
string    anNameMorreLapada_v = "dead_a";

public
    string    anNameMorreLapadaStrong_v = "dead_b2";
    void Awake()
		{
                // Looked up by tag. If no object has that tag, the .gameObject access throws, and
                // the same holds for the Player lookup below.
                main_s = GameObject.FindWithTag("mainGamePlay").gameObject.GetComponent<mainGamePlay>();

                // Standing capsule values, which algoritimoAnimacao_f restores when an ia3 enemy
                // stands up.
                heightCollider_v = GetComponent<CapsuleCollider>().height;
                centerCollider_v = GetComponent<CapsuleCollider>().center;
                heightDownCollider_v = 0;
                centerDownCollider_v = new Vector3(0,0.35f,0);

                // Force equals mass times acceleration. For example, mass 2 and vel_v 500 give
                // 1000, the same acceleration that vel_v 500 gives at mass 1.
                vel_v *= rigidbody.mass;
                velAtack_v *= rigidbody.mass;

                attackProbability_v = 2;
                velR_v = vel_v;
                randomDirection_f();
                escolhendoPosicao_v = true;

           

                // The animator object stays inactive until destroyTumorEvent_f runs, and
                // OnTriggerEnter ignores every hit while it is inactive.
                an_v.gameObject.active = false;

                maxCountAtacadoNoAr_v = 30;

                player_v = GameObject.FindWithTag("Player").gameObject;

                // The player passes through the enemy until addTumor_f ends the spawn delay.
                setIgnoreCollisionPlayer_f(true);

                defaultGrScale_v = gr_v.transform.localScale;
	}

    /// <summary>
    /// Random.Range with ints excludes the upper bound, so rVueta is 0 or 1 and each direction is
    /// equally likely.
    /// </summary>
    void randomDirection_f()
    {
        int rVueta = Random.Range(0, 2);
        if (rVueta == 0) { direcao_v = "es"; }
        if (rVueta != 0) { direcao_v = "di"; }
    }

    /// <summary>
    /// Plays gr_v's turn clip for direcao_v, with the same pairing as updateDirecao_f and IA_f.
    /// </summary>
    void playDirectionAnimation_f()
    {
        if (direcao_v == "di")
        {
            gr_v.animation.Play("enemieA_vira_es_di");
        }
        else
        {
            gr_v.animation.Play("enemieA_vira_di_es");
        }
    }

	/// <summary>
	/// Sets life, creates the head point and starts the spawn delay. It then starts the behaviour:
	/// ia2 only plays its turn, ia1 starts its run/attack timer, and ia3 starts its own cycle on
	/// top of either.
	/// </summary>
	void Start () {

                // transform.Find needs a child named "tumor". escolhendoPosicao_f drifts only
                // while that child exists and is inactive.
                tumor_v = transform.Find("tumor").gameObject;

                life_v = maxLife_v;

		cameraSmash_v = GameObject.FindWithTag("smashCamera").gameObject;

		pointHead_v = new GameObject("pointHead");
		pointHead_v.transform.parent = transform;
		Vector3 cP = new Vector3(0,2.01f,0);
		pointHead_v.transform.localPosition = cP;

		StartCoroutine(addTumor_f());

		velEscolhendoPosicao_v *= Random.Range(0.1f,1.5f);

                if (ia2_v)
                {
                    playDirectionAnimation_f();
                }
                else
                {
                    if (ia1_v)
                    {
                        startIA_f();
                    }
                }

        if (ia3_v) { startIA3_f(); }

        PC_s = GameObject.FindWithTag("Player").GetComponent<playerControll>();
	}

	/// <summary>
	/// Spawn delay of 0.5 to 6 s. When it ends, the tumor appears, which stops the drift.
	/// Positioning also ends, the tag and layer 9 make the enemy a target, and player collision
	/// resumes.
	/// </summary>
	IEnumerator addTumor_f()
	{
		float numR = Random.Range(0.5f,6);
		yield return new WaitForSeconds(numR);
		tumor_v.gameObject.active = true;

		if (objActiveOnStartIA_v)
		{ 
			objActiveOnStartIA_v.gameObject.active = true;
		}

		escolhendoPosicao_v = false;

		tag = "enemie";

		gameObject.layer = 9;
		setIgnoreCollisionPlayer_f(false);


                if (ia3_v)
                {
                    noPush_s.enabled = true;
                }

        if (GetComponent<ignoreRayPlayerOnImmune>()){
GetComponent<ignoreRayPlayerOnImmune>().enabled = true;
}
        
		yield return new WaitForSeconds(1f);

		// One second later, only the hitPlayer components are enabled here; their colliders are
		// left as they are.
		changeActiveAtacksEnable_f(true);
	}

    /// <summary>
    /// Lowers gr_v to local y -0.1 for lying down. The z value is taken from the root's local
    /// position.
    /// </summary>
    void caidoPosicaoCollider_f()
    {
        gr_v.transform.localPosition = new Vector3(gr_v.transform.localPosition.x, -0.1f, transform.localPosition.z);
    }

    void defaultPosicaoCollider_f()
    {
        gr_v.transform.localPosition = new Vector3(gr_v.transform.localPosition.x, 0, transform.localPosition.z);
    }

	IEnumerator checkCplayerForAddTumor_f()
	{
		yield return new WaitForSeconds(0.5f);
		StartCoroutine(addTumor_f());
	}

	/// <summary>
	/// Public. It shrinks the capsule radius to 0.38 and spawns the effect at local (0, 1, -5). The
	/// effect is then unparented so it keeps that world spot. Finally it activates the animator
	/// object, so hits start to register, and destroys the tumor, which ends the drift.
	/// </summary>
	public
   void destroyTumorEvent_f()
	{
		Vector3 po = new Vector3(0,0,-5);
		GetComponent<CapsuleCollider>().radius = 0.38f;
		GameObject ef = Instantiate(effectDestroyTumor_v,po,transform.rotation) as GameObject;
		ef.transform.parent = transform;
		po.x = 0;
		po.y = 1;
		ef.transform.localPosition = po;
		ef.transform.parent = null;
		an_v.gameObject.active = true;


		Destroy(tumor_v.gameObject);
	}

	/// <summary>
	/// Called every physics step while something touches the enemy.
	/// </summary>
	void OnCollisionStay(Collision evt)
	{

        // Nothing here applies after inativo_f has removed the Rigidbody.
        if (!GetComponent<Rigidbody>()) { return; }

		if (evt.collider.tag == "Player")
		{

			if (player_v.GetComponent<playerControll>().getDiveSmashPluss_f())
			{
				return;
			}



			// Touching the enemy while it moves at attack speed hurts the player.
			if(vel_v == velAtack_v)
			{
				levaDanoPlayer_f();
			}

			// A smashing player kicks only after destroyTumorEvent_f has activated the animator,
			// and only while this enemy is grounded.
			if (player_v.GetComponent<playerControll>().smash_v)
			{
                               
				if (an_v.gameObject.active && GetComponent<gravidade>().grounded_v)
				{
					smashKick_f();
				}
			}
		}
	}

	void levaDanoPlayer_f()
	{

                player_v.GetComponent<playerControll>().levaDano_f(direcao_v, 0 , true);
		// Ignoring the collision stops OnCollisionStay from hurting the player again on the next
		// physics steps.
		setIgnoreCollisionPlayer_f(true);
                addHitEffect_f(0);
	}

	void OnCollisionExit(Collision evt)
	{
		if (evt.collider.tag == "Player")
		{
			collidesPlayer_v = false;
		}
	}

	/// <summary>
	/// Started by name, so StopCoroutine("blockTrigger_f") can cancel a running block first. For
	/// example, two smash plus hits 0.3 s apart give a block that ends 0.5 s after the second hit.
	/// </summary>
	IEnumerator blockTrigger_f(float evt)
	{

            
		blockTrigger_v = true;

		yield return new WaitForSeconds(evt);

		blockTrigger_v = false;
	}

	public
	void setSmashEnable_f(bool evt)
	{
		smashEnable_v = evt;
	}

	void OnTriggerEnter (Collider evt)
	{

		if (blockTrigger_v) { return;}

		if (!an_v.gameObject.active) { return; }

        if (!GetComponent<Rigidbody>()) { return; }
        

		// ia3 rules: while knocked down only smash lands, while running nothing lands, and while
		// standing a smash is dropped.
		if (ia3_v)
		{ 
			if (viradoIA3_v && evt.name != damageValue.getNameSmash_f())
			{
				return;
			}

			if (corre_v) { return; }

            if (!viradoIA3_v && !corre_v && evt.name == damageValue.getNameSmash_f()) { return; }
		}

	
		if (evt.name == damageValue.getNameSmash_f() && !smashEnable_v)
		{
			return;
		}

		// Player "hit" colliders are ignored during this enemy's own attack animation. Every
		// trigger is ignored while it moves at attack speed.
		if (an_v.GetCurrentAnimatorStateInfo(0).IsName("atack") && evt.tag == "hit")
		{
			return;
		}

		if (vel_v == velAtack_v)
		{
			return;
		}

		// A dead body touched by an enemy-tagged collider explodes. This check comes before the
		// morre_v return, so dead bodies still react.
		if (evt.collider.tag == "enemie" && tag == "enemieDead")
		{
			explodeEvent_f();
		}

		if (morre_v)
		{
			return;
		}

		if (evt.collider.tag == "hit" && tag == "enemie")
		{

			// Stored for addForce_f. Update overwrites it with the player distance on the next
			// frame.
			distanciaColliderHit_v = Vector3.Distance(transform.position,evt.transform.position);

		    // Life loss for a plain smash is handled by smashKick_f or by the dive branch below,
		    // not here.
		    if (evt.name != damageValue.getNameSmash_f())
		    {
			perdeLife_f(evt.name);
		    }
			//velociadade 
			if (evt.name == damageValue.getNameGP_f(0))
			{
				// Consecutive hits of this kind alternate between "hit_a" and "hit_a 0", so the
				// requested state changes with each hit.
				if (anDano_v == "hit_a")
				{
					anDano_v = "hit_a 0";
				}
				else
				{
					anDano_v = "hit_a";
				}

                                addHitEffect_f(0);

				// distanceC1_f(1) gives a reach of about 0.81 (1.05 × 0.769). Only a hitter closer
				// than that produces a push.
				distanceC1_f(1);

				addForce_f(transform.right * inverte);

				anDano_f();
			}
			
			if (evt.name == damageValue.getNameGP_f(1))
			{
				if (anDano_v == "hit_a")
				{
					anDano_v = "hit_a 0";
				}
				else
				{
					anDano_v = "hit_a";
				}

                                addHitEffect_f(1);

				distanceC1_f(1f);

				addForce_f(transform.right * inverte);

				anDano_f();
			}
			
			if (evt.name == damageValue.getNameGP_f(2))
			{
				if (anDano_v == "hit_b")
				{
					anDano_v = "hit_b 0";
				}
				else
				{
					anDano_v = "hit_b";
				}

                                addHitEffect_f(0);

				distanceC1_f(1.19f);

				addForce_f(transform.right * inverte);

				anDano_f();
			}
			
			if (evt.name == damageValue.getNameGP_f(3))
			{
				if (anDano_v == "hit_b")
				{
					anDano_v = "hit_b 0";
				}
				else
				{
					anDano_v = "hit_b";
				}

                                addHitEffect_f(2);

				distanceC1_f(1.1f);

				addForce_f(transform.right * inverte);

				anDano_f();
			}

			//forca
			//comeca

			if (evt.name == damageValue.getNameGP_f(4))
			{
				distanceC1_f(1);

				if (anDano_v == "hit_a")
				{
					anDano_v = "hit_a 0";
				}
				else
				{
					anDano_v = "hit_a";
				}

                addHitEffect_f(0);
                // The 1.3 lengthens the direction vector, giving 1.3 times the usual push.
                addForce_f(transform.right * 1.3f * inverte);

				anDano_f();
			}
			
			if (evt.name == damageValue.getNameGP_f(5))
			{
				// distanceC3_f gives a reach of 1.6 and keeps 80% of the force near the edge.
				distanceC3_f();

				if (anDano_v == "hit_c")
				{
					anDano_v = "hit_c 0";
				}
				else
				{
					anDano_v = "hit_c";
				}

                                addHitEffect_f(3);
				cameraSmash_v.animation.Play();
                                addForce_f(transform.right * inverte);

				anDano_f();
			}
			
			if (evt.name == damageValue.getNameGP_f(6))
			{
				if (anDano_v == "hit_b")
				{
					anDano_v = "hit_b 0";
				}
				else
				{
					anDano_v = "hit_b";
				}

                                // Picks hit effect 0 or 1 at random.
                                addHitEffect_f(Random.Range(0,2));

				distanceC2_f();

				addForce_f(transform.right * inverte);

				anDano_f();
			}
			//forca
			//termina


			if (evt.name == damageValue.getNameGP_f(7))
			{
				// Hands over to the strong reaction. perdeLife_f has already run above, so if this
				// hit killed, the launch is skipped.
				lapadaStrongSemMorrer_f();
			}

			if (evt.name == damageValue.getNameAP_f(0))
			{
				if (anDano_v == "hit_a")
				{
					anDano_v = "hit_a 0";
				}
				else
				{
					anDano_v = "hit_a";
				}

                addHitEffect_f(0);
				distanceC1_f(0.7f);

				addForce_f(transform.right * inverte);

				anDano_f();
			}
			
			if (evt.name == damageValue.getNameAP_f(1))
			{

                addHitEffect_f(1);
				if (anDano_v == "hit_a")
				{
					anDano_v = "hit_a 0";
				}
				else
				{
					anDano_v = "hit_a";
				}
				
				anDano_f();
				
				distanceC1_f(0.7f);

				addForce_f(transform.right * inverte);
			}
			
			if (evt.name == damageValue.getNameAP_f(2))
			{
                addHitEffect_f(0);

				if (anDano_v == "hit_b")
				{
					anDano_v = "hit_b 0";
				}
				else
				{
					anDano_v = "hit_b";
				}
				
				anDano_f();
				
				distanceC1_f(2f);

				addForce_f(transform.right * inverte);
			}
			
			if (evt.name == damageValue.getNameAP_f(3))
			{
                                addHitEffect_f(2);

				if (anDano_v == "hit_b")
				{
					anDano_v = "hit_b 0";
				}
				else
				{
					anDano_v = "hit_b";
				}
				
				anDano_f();
				
				distanceC1_f(0.7f);

				addForce_f(transform.right * inverte);
			}

            if (evt.name == damageValue.getNameAP_f(4))
            {
                addHitEffect_f(3);
                distanceC1_f(0.7f);

                if (anDano_v == "hit_a")
                {
                    anDano_v = "hit_a 0";
                }
                else
                {
                    anDano_v = "hit_a";
                }

                addForce_f(transform.right * inverte);
                anDano_f();
            }
			
			if (evt.name == damageValue.getNameAP_f(5))
			{
				
				if (anDano_v == "hit_b")
				{
					anDano_v = "hit_b 0";
				}
				else
				{
					anDano_v = "hit_b";
				}

                                addHitEffect_f(Random.Range(0,2));
				
				
				distanceC2_f();
				
				addForce_f(transform.right * inverte);
				anDano_f();
			}
			
			if (evt.name == damageValue.getNameAP_f(6))
			{
				
                                addHitEffect_f(0);
				if (anDano_v == "hit_b")
				{
					anDano_v = "hit_b 0";
				}
				else
				{
					anDano_v = "hit_b";
				}
				
				distanceC1_f(1);
				
				addForce_f(transform.right * inverte);
				
				cameraSmash_v.animation.Play();
				
				anDano_f();
			}

			if (evt.name == damageValue.getNameStrong_f())
			{
				lapadaStrongSemMorrer_f();
			}

			// Plain smash plays an animation only. For ia3, anDano_v keeps its previous value.
			if (evt.name == damageValue.getNameSmash_f())
			{
                if (!ia3_v)
                {
                    anDano_v = "hit_c";
                }
				anDano_f();
			}
			
			// For a non-ia3 enemy, anDano_v becomes "hit_c" and is then flipped, so it always
			// plays "hit_c 0". The push is 3 minus the distance to the player; for example, at 1
			// unit the direction has length 2.
			if (evt.name == damageValue.getNameSmashPluss_f() + "Di")
			{

                if (!ia3_v)
                {
                    anDano_v = "hit_c";
                }

            

				if (anDano_v == "hit_c")
				{
					anDano_v = "hit_c 0";
				}
				else
				{
					anDano_v = "hit_c";
				}

				// distanceC1_f(3) gives a reach of about 3.23.
				distanceC1_f(3);

                addHitEffect_f(3);
				addForce_f(transform.right * (3 - Vector3.Distance(transform.position,player_v.transform.position)));

				anDano_f();
				// Restarts the 0.5 s block, so repeated contacts with the same collider count
				// once.
				StopCoroutine("blockTrigger_f");
				StartCoroutine("blockTrigger_f",0.5f);
			}
			
			if (evt.name == damageValue.getNameSmashPluss_f() + "Es")
			{


                if (!ia3_v)
                {
                    anDano_v = "hit_c";
                }

	

				if (anDano_v == "hit_c")
				{
					anDano_v = "hit_c 0";
				}
				else
				{
					anDano_v = "hit_c";
				}

				distanceC1_f(3);

                addHitEffect_f(3);
				// Mirror of the "Di" case. It pushes along -transform.right with length 3 minus
				// the distance to the hitting collider.
				addForce_f(-transform.right * (3 - Vector3.Distance(transform.position,evt.transform.position)));

				anDano_f();
				StopCoroutine("blockTrigger_f");
				StartCoroutine("blockTrigger_f",0.5f);
			}
			
			// A smash during a dive. The smash name skipped perdeLife_f above, so life is taken
			// here under the smash plus name.
			if (
                evt.name == damageValue.getNameSmash_f() 
				&& PC_s.getDiveSmashPluss_f()
			)
			{

                if (!ia3_v)
                {
                    anDano_v = "hit_c";
                }

				if (anDano_v == "hit_c")
				{
					anDano_v = "hit_c 0";
				}
				else
				{
					anDano_v = "hit_c";
				}

		distanceC1_f(3);

                addHitEffect_f(3);
            
		perdeLife_f(damageValue.getNameSmashPluss_f());

		anDano_f();
		StopCoroutine("blockTrigger_f");
		StartCoroutine("blockTrigger_f",0.5f);
			}

			// Life loss for the strong charge already ran above. The charge's extra sideways force
			// applies only when it kills (see perdeLife_f).
			if (evt.name == damageValue.getNameStrongCharge_f())
			{
                addHitEffect_f(0);
				lapadaStrongSemMorrer_f();
			}

                        //hamer
                        //comeca

			if (evt.name == damageValue.getNameHamerAir_f(0))
			{
				// Hammer hits share a pattern: a strong effect at the enemy's own position, a
				// reach of about 1.6 and a camera shake.
				if (anDano_v == "hit_a")
				{
					anDano_v = "hit_a 0";
				}
				else
				{
					anDano_v = "hit_a";
				}

                                addHitEffect_f(0);
				addHitEffectStrong_f(transform.position);

                                distanceC1_f(2);


				addForce_f(transform.right * inverte);
			
				anDano_f();
                                cameraSmash_v.animation.Play();
			}
			
			if (evt.name == damageValue.getNameHamerAir_f(1))
			{
				if (anDano_v == "hit_a")
				{
					anDano_v = "hit_a 0";
				}
				else
				{
					anDano_v = "hit_a";
				}

                                addHitEffect_f(0);
				addHitEffectStrong_f(transform.position);

				distanceC1_f(2);


				addForce_f(transform.right * inverte);
				anDano_f();
                                cameraSmash_v.animation.Play();
			}
			
			if (evt.name == damageValue.getNameHamerAir_f(2))
			{

				addHitEffect_f(3);
				addHitEffectStrong_f(transform.position);

                                distanceC1_f(2);


				if (anDano_v == "hit_a")
				{
					anDano_v = "hit_a 0";
				}
				else
				{
					anDano_v = "hit_a";
				}

				addForce_f(transform.right * inverte);
				anDano_f();

			}

			if (evt.name == damageValue.getNameHamer_f(0))
			{
				if (anDano_v == "hit_a")
				{
					anDano_v = "hit_a 0";
				}
				else
				{
					anDano_v = "hit_a";
				}

                                addHitEffect_f(0);
				addHitEffectStrong_f(transform.position);

                            distanceC1_f(2);


				addForce_f(transform.right * inverte);
			
				anDano_f();
                                cameraSmash_v.animation.Play();
			}
			
			if (evt.name == damageValue.getNameHamer_f(1))
			{
				if (anDano_v == "hit_a")
				{
					anDano_v = "hit_a 0";
				}
				else
				{
					anDano_v = "hit_a";
				}

                                addHitEffect_f(0);
				addHitEffectStrong_f(transform.position);

                            distanceC1_f(2);


				addForce_f(transform.right * inverte);
				anDano_f();
                                cameraSmash_v.animation.Play();
			}
			
			if (evt.name == damageValue.getNameHamer_f(2))
			{

                                addHitEffect_f(3);
				addHitEffectStrong_f(transform.position);

                            distanceC1_f(2);


				if (anDano_v == "hit_a")
				{
					anDano_v = "hit_a 0";
				}
				else
				{
					anDano_v = "hit_a";
				}

				addForce_f(transform.right * inverte);
				anDano_f();

			}

                        //termina
                        //hamer

			
		if (!GetComponent<gravidade>().grounded_v)
		{
			// Any hit taken while airborne starts an air hold and cancels a strong launch.
			// atacadoNoAr_f then zeroes velocity and gravity for 31 frames.
			levaDanoStrong_v = false;
			atacadoNoAr_v = true;
			caiNoAr_v = true;
			if (an_v.GetCurrentAnimatorStateInfo(0).IsName("hitAir"))
			{
				// Switches to "hitAir 0" when "hitAir" is already playing.
				anDano_v = "hitAir 0";
			}
			else
			{
				anDano_v = "hitAir";
			}

		anDano_f();
		}
		else
		{
			caiNoAr_v = false;	
		}

		if (evt.name != damageValue.getNameGP_f(7) &&
			evt.name != damageValue.getNameStrong_f() &&
			evt.name != damageValue.getNameStrongCharge_f() &&
				GetComponent<gravidade>().grounded_v &&
				!morre_v &&
				levaDanoStrong_v
		)
		{
			// A grounded hit that is not a strong type, landing during a strong knockdown, moves
			// to the air-hold path and ends the strong state.
			atacadoNoAr_v = true;
			levaDanoStrong_v = false;
		}

			// Reset so every hit restarts the full hold count.
			countAtacadoNoAr_v = 0;

			player_v.GetComponent<playerControll>().playerAcertaHit_f(evt.name);
			

    		}
	}

    /// <summary>
    /// Public counter reaction with the hammer finisher's effects. Unlike trigger hits, it leaves
    /// distanciaColliderHit_v at the player distance Update last measured. Life is lowered last,
    /// through playerAcertaHit_f.
    /// </summary>
    public void levaDanoCounter_f(string evt)
    {
        addHitEffect_f(3);
        addHitEffectStrong_f(transform.position);

        distanceC1_f(2);


        if (anDano_v == "hit_a")
        {
            anDano_v = "hit_a 0";
        }
        else
        {
            anDano_v = "hit_a";
        }

        addForce_f(transform.right * inverte);
        anDano_f();



        playerAcertaHit_f(evt);
    }

	/// <summary>
	/// Resets the air count, notifies the player and lowers life.
	/// </summary>
	void playerAcertaHit_f(string evt)
	{
		countAtacadoNoAr_v = 0;
		player_v.GetComponent<playerControll>().playerAcertaHit_f(evt);
		perdeLife_f(evt);
	}

	/// <summary>
	/// Strong reaction. checkGroundedPosDead_f arms the landing check 0.1 s later, so Update lays
	/// the enemy down when it lands.
	/// </summary>
	void lapadaStrongSemMorrer_f()
	{

                addHitEffectStrong_f(player_v.GetComponent<player>().bracoSoco_v.transform.position);

		anDano_v = anNameLapadaStrongSemMorrer_v;
		levaDanoStrong_v = true;
		distanceC1_f(1);
		StartCoroutine("checkGroundedPosDead_f");
		anDano_f();
		// perdeLife_f has already run for every caller's hit. If it killed, morre_f set life_v to
		// 0 and the death launch replaces this one.
		if (life_v > 0)
		{
                    // ia3 gets the smaller push (20000 up, 35000 sideways). Other modes get
                    // strongForce (100000 up, 60000 sideways).
                    if (ia3_v)
                    {
                        lapadaRigth_f();
                    }
                    else
                    {
                        strongForce();
                    }
                    defaultPosicaoCollider_f();
		}

		cameraSmash_v.animation.Play();
	}

	/// <summary>
	/// Skipped once the enemy is dead, so death animations are not overridden, and skipped for a
	/// knocked-down ia3 enemy.
	/// </summary>
	void anDano_f()
	{
		if (morre_v)
		{
			return;
		}
		
		if (ia3_v && viradoIA3_v)
		{
			return;
		}
		
		an_v.Play(anDano_v);
		levaDano_v = true;
	}

	void OnCollsiionStay(Collision evt)
	{
	}

	/// <summary>
	/// Called every frame from Update. It acts only while the enemy is airborne, alive and not in
	/// ia2 mode.
	/// </summary>
	void atacadoNoAr_f()
	{


		if (morre_v)
		{ 
			return;
		}

		if (GetComponent<gravidade>().grounded_v)
		{ 
			return;
		}
		
		if (ia2_v)
		{ 
			return;
		}

		if (atacadoNoAr_v)
		{

                if (!rigidbody.isKinematic)
                {
                    rigidbody.velocity = Vector3.zero;

                }

	
			// Setting velGAir to 0 together with zero velocity holds the body still. The counter
			// climbs from 0 to 30 over 30 frames, and on the 31st call it resets and releases the
			// hold.
			GetComponent<gravidade>().velGAir = 0f;

			if (countAtacadoNoAr_v < maxCountAtacadoNoAr_v)
			{
				countAtacadoNoAr_v++;
			}
			else
			{
				countAtacadoNoAr_v = 0;
				atacadoNoAr_v = false;
			}
		}
		else
		{
			// Outside the hold, and when not strongly hit, velGAir grows by 30 on every airborne
			// frame.
			if (!levaDanoStrong_v)
			{
				GetComponent<gravidade>().velGAir += 30f;
			}

			
		}
	}

	/// <summary>
	/// Called from OnCollisionStay when a smashing player touches the enemy. It plays the player's
	/// smash effect, moves the player onto pointHead_v, takes life and bounces the player with
	/// jumpSmashKickInfluencePluss_v.
	/// </summary>
	void smashKick_f()
	{
		player playerComp = player_v.GetComponent<player>();
		playerComp.addHitEffectSmash_f(new Vector2(0, 0.4f), transform, 1,0f,playerComp.hitEffectSmash_v);
		
		player_v.transform.position = pointHead_v.transform.position;
		perdeLife_f(damageValue.getNameSmash_f());
		addHitEffectSmash_f(centerP_v.transform.position);
		if (anDano_v == "hit_c")
		{
			anDano_v = "hit_c 0";
		}
		else
		{
			anDano_v = "hit_c";
		}

		distanceC1_f(1);
		cameraSmash_v.animation.Play();

                player_v.GetComponent<playerControll>().smashKick_f(jumpSmashKickInfluencePluss_v);
		player_v.GetComponent<playerControll>().playerAcertaHit_f(damageValue.getNameSmash_f());
		// If the kick killed, the state morre_f set stays as it is. A knocked-down ia3 enemy plays
		// "poing" on gr_v instead of a reaction.
		if (morre_v == true)
		{
			return;
		}

	
		if (viradoIA3_v)
		{
			gr_v.animation.Play("poing");
			return;
		}

		an_v.Play(anDano_v);
	}

	/// <summary>
	/// Launch for a surviving non-ia3 enemy. It cancels a pending get-up, drops both gravity values
	/// to 8, and pushes 100000 up and 60000 × inverte sideways, each times Time.deltaTime.
	/// </summary>
	void strongForce()
	{
		StopCoroutine("levanta_f");
		caidoMorto_v = false;
		GetComponent<gravidade>().velGAir = 8;
		GetComponent<gravidade>().velGGrounded = 8;
		addForceDead_f(transform.up,100000);
		addForceDead_f(transform.right,60000 * inverte);
		
		// Restarted by name, so the trigger window always lasts 0.5 s from the latest launch.
		StopCoroutine("triggerStrongForce_f");
		StartCoroutine("triggerStrongForce_f");
	}

	/// <summary>
	/// Trigger colliders have no physical contact, so for 0.5 s the body passes through other
	/// colliders.
	/// </summary>
	IEnumerator triggerStrongForce_f()
	{
		collider.isTrigger = true;
		yield return new WaitForSeconds(0.5f);
		collider.isTrigger = false;
	}

	/// <summary>
	/// hitNum indexes hitEffect_v, and callers pass 0 to 3, so the array needs at least four
	/// entries. The effect is placed at a jittered local offset (x ±0.2, y 0.4–0.6, z -3), then
	/// unparented so it keeps that world position.
	/// </summary>
	public
void addHitEffect_f(int hitNum)
	{

	GameObject ef = Instantiate(hitEffect_v[hitNum],transform.position,hitEffect_v[hitNum].transform.rotation) as GameObject;
	ef.transform.parent = transform;
	Vector3 cP = new Vector3(0,0,-3);
	cP.x = Random.Range(-0.2f,0.2f);
	cP.y = Random.Range(0.4f,0.6f);
	ef.transform.localPosition = cP;
	ef.transform.parent = null;
	}

        /// <summary>
        /// The effect takes the player's rotation. When the player's direcao_v is not "di", the
        /// child "an" is flipped on x and its z scale is set to 1.
        /// </summary>
        public
void addHitEffectStrong_f(Vector3 position_v)
	{
	
	GameObject ef = Instantiate(hitEffectStrong_v,position_v ,player_v.transform.rotation) as GameObject;


	if (player_v.GetComponent<playerControll>().direcao_v != "di")
	{
            	ef.transform.Find("an").transform.localScale = new Vector3(ef.transform.Find("an").transform.localScale.x * -1,ef.transform.Find("an").transform.localScale.y,1);
	}

	}

        public
void addHitEffectSmash_f(Vector3 position_v)
	{
	
	GameObject ef = Instantiate(hitEffectSmash_v,position_v ,player_v.transform.rotation) as GameObject;

	}

/// <summary>
/// Sets knockback direction and lowers life_v by the hit's damage while it is above 1, then kills
/// the enemy when life_v is 1 or less.
/// </summary>
void perdeLife_f(string evt)
	{
		// Any hit ends an ia1 attack run.
		attacking_v = false;

		// Set before life changes. Later force calls multiply transform.right by this, so they
		// push along +transform.right when the player's direcao_v is "di".
		if (player_v.GetComponent<playerControll>().direcao_v != "di")
		{
			inverte = -1;
		}
		else
		{
			inverte = 1;
		}

		
		// At 1 or less, life is not reduced further, but the kill check below still runs.
		if (life_v > 1)
		{
	        print("WTF WTF WTF ---------------------------------------------------------------------------------------------------------");
		// life_v takes whatever damageValue_f returns for this hit name and the current life.
		life_v = damageValue.damageValue_f(evt, "none", life_v, PC_s.getDiveSmashPluss_f(), name, main_s.GetComponent<achievments>());
		player_v.GetComponent<player>().checkAudioHit_f(evt);
			if (evt == damageValue.getNameGP_f(7))
			{
				player_v.GetComponent<player>().addHitEffectUp_f();
				viraDirecao_f("es");
			}

			if (evt == damageValue.getNameStrong_f())
			{
				viraDirecao_f("es");
			}
			
		}

		
	




    	// Cleared so that the next chosen direction plays its turn animation.
    	virado_v = false;

		if (life_v <= 1)
		{		
			morre_f();
			viraDirecao_f("es");

		// A strong kill clears every reaction flag, zeroes velocity and cancels a pending get-up
		// before the launch.
		if (evt == damageValue.getNameStrong_f() || evt == damageValue.getNameGP_f(7))
		{
		atacadoNoAr_v = false;
		levaDano_v = false;
		levaDanoStrong_v = false;
		caiNoAr_v = false;
		checkGrounded_v = false;


        rigidbody.velocity = Vector3.zero;
        StopCoroutine("levanta_f");
    	}

		// An airborne kill plays "dead_b", ends the air hold and returns without the ground
		// launch.
		if (!GetComponent<gravidade>().grounded_v)
		{
			
			// An AP 3 kill cancels the player's AP move and drives the body down (80000) and
			// sideways (40000).
			if (evt == damageValue.getNameAP_f(3))
			{

				player_v.GetComponent<playerControll>().cancelAp_f();
					atacadoNoAr_v = false;
					countAtacadoNoAr_v = 0;
					an_v.Play("dead_b");
					GetComponent<gravidade>().velGAir = 0;
					addForceDead_f(-transform.up,80000);
					addForceDead_f(transform.right * inverte,40000);
			}
			else
			{
                                player_v.GetComponent<playerControll>().hit_v = false;
					atacadoNoAr_v = false;
					countAtacadoNoAr_v = 0;
					an_v.Play("dead_b");
					GetComponent<gravidade>().velGAir = 0;
					
				// Other air kills push sideways only: 100000 when compareHamerDamage_f(evt) is
				// true, 50000 otherwise.
				if (damageValue.compareHamerDamage_f(evt))
				{
					addForceDead_f(transform.right * inverte,100000);
				}
				else
				{
					addForceDead_f(transform.right * inverte,50000);
				}
			}
			
			return;
		}

		// Grounded kills: a strong charge calls morreLapadaUp_f(2, 1), giving 110000 up and 80000
		// sideways. Other strong hits give 40000 sideways. Normal hits use morreLapadaRigth_f.
		if (evt == damageValue.getNameGP_f(7) || evt == damageValue.getNameStrong_f() || evt == damageValue.getNameStrongCharge_f())
		{
			if (evt == damageValue.getNameStrongCharge_f())
			{
				morreLapadaUp_f(2f,1f);
			}
			else
			{
				morreLapadaUp_f(1f,1f);
			}
		}
		else
		{
			morreLapadaRigth_f(new Vector2(1,1));
		}
		}
	}
              
     /// <summary>
     /// Launch for a normal kill: 20000 × force.y upward and 35000 × force.x × inverte sideways.
     /// </summary>
     void morreLapadaRigth_f(Vector2 force)
     {
	an_v.Play(anNameMorreLapada_v);
	GetComponent<gravidade>().velGAir = 10;
	addForceDead_f(transform.up * force.y,20000);
	addForceDead_f(transform.right * force.x * inverte,35000);
	}

     /// <summary>
     /// Push for an ia3 enemy that survives a strong hit. It uses the same magnitudes as a normal
     /// kill but does not kill.
     /// </summary>
     void lapadaRigth_f()
     {
	an_v.Play(anNameLapadaStrongSemMorrer_v);
	GetComponent<gravidade>().velGAir = 9;
	addForceDead_f(transform.up,20000);
	addForceDead_f(transform.right * inverte,35000);
     }

	/// <summary>
	/// deadUp_v keeps Update's death landing branch from running for this body. The collider also
	/// becomes a trigger.
	/// </summary>
	void morreLapadaUp_f(float addX,float addY)
	{
		an_v.Play(anNameMorreLapadaStrong_v);
		GetComponent<gravidade>().velGAir = 30;
		addForceDead_f(transform.up,110000 * addY);
		addForceDead_f(transform.right * inverte,40000 * addX);
		deadUp_v = true;
		collider.isTrigger = true;
	}

	/// <summary>
	/// Only ia2 and ia3 show the turn animation; ia1 just stores the direction.
	/// </summary>
	void viraDirecao_f(string direcao)
	{
		direcao_v = direcao;
		if (ia2_v || ia3_v)
		{

			if (direcao_v == "es")
			{
				gr_v.animation.Play("enemieA_vira_di_es");
			}
			else
			{
				gr_v.animation.Play("enemieA_vira_es_di");
			}
		}

	}

	/// <summary>
	/// The "enemieDead" tag lets OnTriggerEnter explode the body when an enemy touches it. Gravity
	/// drops to 2 if gravidade is present. The rotation at death is kept to orient the death
	/// effect.
	/// </summary>
	void morre_f()
	{
		life_v = 0;
		morre_v = true;
		tag = "enemieDead";
		StartCoroutine("checkGroundedPosDead_f");

		if (GetComponent<gravidade>())
		{
			GetComponent<gravidade>().velGGrounded = 2;
			GetComponent<gravidade>().velGAir = 2;
		}

		rotationDeath_v = transform.rotation;
	}

	/// <summary>
	/// Sets reach to maxDis × 0.769 × evt. For example, evt 2 gives 1.05 × 0.769 × 2 ≈ 1.61.
	/// </summary>
	public
void distanceC1_f(float evt)
	{
		sensReduzForce = 0.4f;
		maxDistance_v = maxDis * 0.769f * evt;
	}

	/// <summary>
	/// Sets the reach to maxDis (1.05).
	/// </summary>
	public
    void distanceC2_f()
	{
		sensReduzForce = 0.4f;
		maxDistance_v = maxDis;
	}

	public 
void distanceC3_f()
	{
		sensReduzForce = 0.8f;
		maxDistance_v = 1.6f;
	}

	/// <summary>
	/// With a reach of 0, addForce_f applies no push until the next distanceC*_f call.
	/// </summary>
	void zeraDistance()
	{
		maxDistance_v = 0;
	}

	/// <summary>
	/// Public. It runs the optional drop, spawns the death effect at centerP_v with the rotation
	/// recorded at death, plays the death sound at the camera's z, then destroys the object.
	/// </summary>
	public
    void explodeEvent_f()
	{


		if (dropItem_s)
		{
			dropItem_s.drop_f();
		}

		Vector3 p = centerP_v.transform.position;
		 GameObject ef = Instantiate(effectDeath_v,p ,rotationDeath_v) as GameObject;


		 mainGamePlay g = GameObject.FindWithTag("mainGamePlay").GetComponent<mainGamePlay>();
				Vector3 cPS = transform.position;
				cPS.z = Camera.main.transform.position.z;
				addAudio.add_f(player_v.GetComponent<player>().getAudioEnemieDead_f(),cPS);

				Destroy(gameObject);
	}


	/// <summary>
	/// Knockback, traced with foceDanoR 4000 and a reach of 0.81. A hitter at 0.5 gives 4000. At
	/// 0.78, beyond 0.92 × 0.81 ≈ 0.745, it gives 4000 × 0.4 = 1600. At 0.9 it gives 0. The length
	/// of the direction vector also scales the result.
	/// </summary>
	void addForce_f(Vector3 evt)
	{

                if (morre_v)
                {
                    return;
                }


                float aForce = foceDanoR;


        aForce = foceDanoR;


		if (atacadoNoAr_v)
		{
			aForce *= 0.5f;
		}

		
		if (distanciaColliderHit_v >= maxDistance_v)
		{
			aForce = 0;
		}
		else if (distanciaColliderHit_v > maxDistance_v * 0.92f)
		{
			aForce = foceDanoR * sensReduzForce;
		}
		else
		{
			aForce = foceDanoR;
		}


		evt *= aForce;
		// Multiplied by Time.deltaTime, so the push depends on the duration of the frame the hit
		// lands in.
		rigidbody.AddForce(evt * Time.deltaTime);
		
	}

	/// <summary>
	/// Unlike addForce_f, this ignores morre_v, so death launches use it. It does nothing once the
	/// Rigidbody is gone.
	/// </summary>
	public
void addForceDead_f(Vector3 evt,float force)
	{
		evt *= force;

       
		if(rigidbody)
		{
			rigidbody.AddForce(evt * Time.deltaTime);
		}

		
	}

	/// <summary>
	/// Update starts this when a dead body lands. After evt seconds it removes the Rigidbody and
	/// gravidade, which makes Update return early, and disables the collider. After evt2 more
	/// seconds it calls explodeEvent_f.
	/// </summary>
	IEnumerator inativo_f (float evt , float evt2)
	{
		inativado_v = true;

        rigidbody.velocity = Vector3.zero;

        yield return new WaitForSeconds(evt);

        Destroy(GetComponent<Rigidbody>());
        Destroy(GetComponent<gravidade>());

		ajustaPosicaoMorta_f();

        collider.enabled = false;



        yield return new WaitForSeconds(evt2);

	centerP_v.transform.localPosition = new Vector3(0.86f,0.19f,0);

        explodeEvent_f();

	}

	/// <summary>
	/// Only when inverte is 1 or more, it tilts the child "ps" by subtracting 0.04 from the z
	/// component of its rotation.
	/// </summary>
	void ajustaPosicaoMorta_f()
	{
		if (inverte >= 1)
		{
            Quaternion p = transform.Find("ps").transform.localRotation;
            p.z -= 0.04f;
            transform.Find("ps").transform.localRotation = p;
		}

	}

	/// <summary>
	/// Each frame: spawn drift, the active behaviour, the knockback stop, landing reactions, the
	/// idle flag, animation, then the air hold.
	/// </summary>
	void Update()
	{
		
			// Runs before the Rigidbody check.
			escolhendoPosicao_f();

                if (!GetComponent<Rigidbody>())
                {
                    return;
                }

		if (ia1_v)
		{
			IA_f();
		}

		if (ia2_v)
		{
			IA2_f();
		}

		if (ia3_v)
		{
			IA3_f();
		}

		// The player distance replaces the hitter distance stored at the last hit.
		distanciaColliderHit_v = Vector3.Distance(transform.position,player_v.transform.position);
		
		Vector3 lsp = transform.InverseTransformDirection(rigidbody.velocity);
		
			if (!levaDanoStrong_v)
		{			
				// Once the player is at least maxDistance_v away, velocity is zeroed and the reach
				// is reset to 0, which ends a normal knockback.
				if (distanciaColliderHit_v >= maxDistance_v && !morre_v && !jumpIA2_v && !rigidbody.isKinematic)
				{	
					rigidbody.velocity = new Vector3(0,0,0);
					zeraDistance();
				}
		}
		else
		{
			// During a strong launch, once the body is falling and grounded, air gravity returns
			// to velGAirR.
			if (lsp.y < -0.1f && GetComponent<gravidade>().grounded_v)
			{
				GetComponent<gravidade>().velGAir = GetComponent<gravidade>().velGAirR;
				GetComponent<gravidade>().velGGrounded = GetComponent<gravidade>().velGGrounded;
			}
		}

		//animation
		if (GetComponent<gravidade>().groundedPlaneta_v && morre_v && checkGrounded_v && !deadUp_v && !inativado_v && collider.enabled)
		{
			// Death landing: plays the grounded death animation, ignores the player, starts
			// inativo_f (0.1 s, then 0.5 s) and lowers gr_v. inativado_v keeps this branch from
			// starting twice.
			an_v.Play(anNameGroundedFallMorto_v);
			setIgnoreCollisionPlayer_f(true);
			caidoMorto_v = true;
			StartCoroutine(inativo_f(0.1f , 0.5f));
			caidoPosicaoCollider_f();
			return;
		}
		else
		if (GetComponent<gravidade>().groundedPlaneta_v && !morre_v && levaDanoStrong_v && checkGrounded_v && collider.enabled)
		{
			// Landing after a strong knockdown: the enemy lies down and levanta_f starts after
			// secondTimeFall_v. Restarting it by name replaces any earlier get-up.
			an_v.Play(anNameGroundedFall_v);
			caidoMorto_v = true;
			levaDanoStrong_v = false;
			checkGrounded_v = false;
			StopCoroutine("levanta_f");
			StartCoroutine("levanta_f", secondTimeFall_v);
			caidoPosicaoCollider_f();
		}
		else
		if (GetComponent<gravidade>().groundedPlaneta_v && !morre_v && caiNoAr_v && checkGrounded_v && collider.enabled)
		{
			// Same as above, for a fall after a hit taken in the air.
			an_v.Play(anNameGroundedFall_v);
			caiNoAr_v = false;
			caidoMorto_v = true;
			levaDanoStrong_v = false;
			checkGrounded_v = false;
			StopCoroutine("levanta_f");
			StartCoroutine("levanta_f", secondTimeFall_v);
			caidoPosicaoCollider_f();
		}
		
		
		if (GetComponent<gravidade>().groundedPlaneta_v && !morre_v && !levaDanoStrong_v && !deadUp_v)
		{
			// Grounded gravity is set to the air value on each frame unless the enemy is strongly
			// hit or dead-up.
			GetComponent<gravidade>().velGGrounded = GetComponent<gravidade>().velGAirR;
		}
		
		if (!levaDano_v && !corre_v && !attacking_v && !neutroAttack_v)
		{
			parado_v = true;
		}
		else
		{
			parado_v = false;
		}
		
		algoritimoAnimacao_f();
		
		atacadoNoAr_f();
		
	}

	//ia3
	//comeca

        void startIA3_f()
	{
		// The ia3 cycle begins with a 5 s stop phase.
		StopCoroutine("startCorreIA3_f");
		StopCoroutine("stopCorreIA3_f");
		StartCoroutine("stopCorreIA3_f",5);
	}

      /// <summary>
      /// Public. It restarts the cycle in the running phase for 7 to 14 s, since integer
      /// Random.Range excludes 15.
      /// </summary>
      public
        void reStartIA3Event_f()
{
		StopCoroutine("startCorreIA3_f");
		StopCoroutine("stopCorreIA3_f");
		StartCoroutine("startCorreIA3_f",Random.Range(7,15));
}

           IEnumerator startCorreIA3_f(float time)
	{
		
		// Running starts at once unless the enemy is hurt or in a neutral attack. After the wait,
		// the stop phase takes over.
		if (!levaDano_v && !neutroAttack_v)
		{
			corre_v = true;
		}
		
		
		yield return new WaitForSeconds(time);
		
		StopCoroutine("stopCorre_f");
		StartCoroutine("stopCorreIA3_f",Random.Range(5,5));
	}

	IEnumerator stopCorreIA3_f(float time)
	{
		
		// Stop phase: corre_v is off for the given number of seconds, then running resumes for 7
		// to 14 s.
		corre_v = false;
		
		
		yield return new WaitForSeconds(time);
		
		StopCoroutine("startCorreIA3_f");
		StartCoroutine("startCorreIA3_f",Random.Range(7,15));
	}
	//termina
	//ia3

               void startIA_f()
	{
		// The ia1 cycle starts after 0.5 to 4 s.
		StopCoroutine("startCorre_f");
		StartCoroutine("startCorre_f",Random.Range(0.5f,4f));
	}

	IEnumerator startCorre_f(float time)
	{
		
		
		
		// One ia1 decision. After the wait, a 0–3 roll at or above attackProbability_v starts an
		// attack, and a lower roll starts a run in a random direction. Either needs no reaction or
		// attack already in progress.
		yield return new WaitForSeconds(time);
		
		int rNum = Random.Range(0,4);

        if (rNum >= attackProbability_v)
		{
			if (!levaDano_v && !levaDanoStrong_v && !attacking_v && !neutroAttack_v)
			{
				
				attacking_v = true;

                                if (startAttackPoint_v)
                                {
                                    startAttackPoint_v.transform.position = transform.position;
                                }

                        }
		}
		else
		{
                    if (!levaDano_v && !levaDanoStrong_v && !attacking_v && !neutroAttack_v)
                    {
			corre_v = true;
                        sorteiDirecao_f();
                    }
		}
		
		StopCoroutine("stopCorre_f");
		
		
		
		// Within 3 units of the player the phase lasts 0.5–1 s; otherwise 2–5 s.
		if (Vector3.Distance(transform.position,player_v.transform.position) <= 3)
		{
			StartCoroutine("stopCorre_f",Random.Range(0.5f,1f));
			
		}
		else
		{
			StartCoroutine("stopCorre_f",Random.Range(2f,5f));
		}
		
	}
	
	IEnumerator stopCorre_f(float time)
	{
		
		// Ends running unless an attack is active, then schedules the next decision, so
		// startCorre_f and stopCorre_f take turns.
		yield return new WaitForSeconds(time);
		
                if (!attacking_v && !neutroAttack_v)
                {
                   
                    corre_v = false;
  
                }
                  
		
		StopCoroutine("startCorre_f");
		StartCoroutine("startCorre_f",Random.Range(0.5f,4f));
	}
	
	void sorteiDirecao_f()
	{
		// Picks one of the two directions at random and does nothing while the enemy is hurt.
		if (levaDano_v)
		{
			return;
		}
		
		int rSorteiDirecao = Random.Range(0,2);
		
		if (rSorteiDirecao == 0)
		{
			direcao_v = "di";
		}
		else
		{
			direcao_v = "es";
		}
		
		virado_v = false;
	}

     void updateDirecao_f()
	{
		
		// Plays the turn once per direction choice. Outside ia3 it needs both parado_v and
		// corre_v.
		if (!ia3_v)
		{
			if (!parado_v) { return; }
			if (!corre_v) { return; }
		}
		
		if (virado_v) { return; }

		virado_v = true;
                if (direcao_v == "di")
                {
                        gr_v.animation.Play("enemieA_vira_es_di");
                }
                else
                {
                        gr_v.animation.Play("enemieA_vira_di_es");
                }


	}

	public
void lastDirecaoEvent_f(string direcao)
	{
		// Public. It records the direction and allows the next turn.
		lastDirecao_v = direcao;

		virado_v = false;
	}

	void parado_f()
	{
		// Idle only when there is no reaction, death, air fall or run.
		if (!levaDano_v && !levaDanoStrong_v && !caiNoAr_v && !morre_v && !corre_v)
		{
			parado_v = true;
		}
		else
		{
			parado_v = false;
		}
	}

	IEnumerator neutroAttack_f()
	{
		// Neutral attack: running stops for autoAtackTime_v seconds.
		neutroAttack_v = true;
		
		corre_v = false;
		
		yield return new WaitForSeconds(autoAtackTime_v);
		
		neutroAttack_v = false;
	}

	void IA_f()
	{


            if (inativado_v) { return; }

		if (escolhendoPosicao_v) { return; }

		// Neutral attack needs the player within minDistanceAutoAtack_v, this enemy grounded with
		// no attack or hurt state, and the player not immune, diving or attacking.
		if (
			Vector3.Distance(transform.position,player_v.transform.position) <= minDistanceAutoAtack_v && 
				!neutroAttack_v &&
				GetComponent<gravidade>().grounded_v &&
				!attacking_v &&
				!levaDano_v &&
				!neutroAttack_v &&
				!player_v.GetComponent<playerControll>().immuneDano_v &&
				!player_v.GetComponent<playerControll>().getDiveSmashPluss_f() &&
				!player_v.GetComponent<playerControll>().atacando_v
				)
		{
			StartCoroutine("neutroAttack_f");
		}

		
		
		if (Vector3.Distance(transform.position,player_v.transform.position) <= 3)
		{
			attackProbability_v = 1;
		}
		else
		{
			attackProbability_v = 2;
		}
		
		// While the attack animation plays: attack speed, default scale, head point hidden, player
		// collision ignored and attack collider 0 on.
		if (an_v.GetCurrentAnimatorStateInfo(0).IsName("atack"))
		{
			
			
			if (vel_v != velAtack_v)
			{
				vel_v = velAtack_v;
				gr_v.animation.Play("enemieA_vira_di_es");
			}

            gr_v.transform.localScale = defaultGrScale_v;
			
			levaDano_v = false;
			pointHead_v.gameObject.active = false;
			setIgnoreCollisionPlayer_f(true);
			colliderAttack_v[0].collider.enabled = true;
			
			// The start point is created on the first attack frame. Once the body is 5 units from
			// it, the attack ends and the point is destroyed, so the next attack creates a fresh
			// one.
			if (!startAttackPoint_v)
			{
				startAttackPoint_v = new GameObject("startAttackPoint");
				startAttackPoint_v.transform.position = transform.position;
				}
				else
				{
					if (Vector3.Distance(transform.position,startAttackPoint_v.transform.position) >= 5 && attacking_v == true)
					{
						Destroy(startAttackPoint_v.gameObject);
						attacking_v = false;
						virado_v = false;
					}
				}
			
			
		}
		else
		{

            

			// When running or idle, speed returns to the run value and collider 0 turns off.
			// Collision with the player returns unless the enemy is hurt.
			if (corre_v || parado_v)
			{
				pointHead_v.gameObject.active = true;
				
				vel_v = velR_v;

				if (!levaDano_v)
				{
				setIgnoreCollisionPlayer_f(false);
				}
				
				colliderAttack_v[0].collider.enabled = false;
			}
			
			
		}


        if (!attacking_v && !neutroAttack_v)
        {

            // Turns only when the chosen direction differs from lastDirecao_v and no attack is
            // active.
            if (direcao_v == "di" && !virado_v && lastDirecao_v != direcao_v)
            {

                gr_v.animation.Play("enemieA_vira_es_di");
                virado_v = true;
            }

            if (direcao_v == "es" && !virado_v && lastDirecao_v != direcao_v)
            {

                gr_v.animation.Play("enemieA_vira_di_es");
                virado_v = true;
            }
        }
		// No movement while hurt, strongly hit, falling after an air hit, or airborne.
		if (levaDano_v) { return; }
		
		if (levaDanoStrong_v) { return; }
		
		if (caiNoAr_v) { return; }
		
		if (!GetComponent<gravidade>().grounded_v) { return; }
		

		
		
		parado_f();
		

		
		corre_f();
	}



        void setIgnoreCollisionPlayer_f(bool evt)
	{
		// Toggles collision between this collider and the player's collider.
		Physics.IgnoreCollision(collider,player_v.collider,evt);
	}

	void corre_f()
	{
		// Pushes along the chosen direction while running or at attack speed, but not during a
		// neutral attack. ia3 pushes only while in the "run" state.
		if (ia3_v)
		{
			if (!an_v.GetCurrentAnimatorStateInfo(0).IsName("run"))
			{
				return;
			}
		}
		
		
		if (corre_v || vel_v == velAtack_v)
		{
            if (!neutroAttack_v)
            {

                if (direcao_v == "di")
                {
                    rigidbody.AddForce(transform.right * vel_v * Time.deltaTime);
                    updateDirecao_f();
                }
                else
                {
                    rigidbody.AddForce(-transform.right * vel_v * Time.deltaTime);
                    updateDirecao_f();
                }
            }
		}
	}

	void IA2_f()
	{
		// ia2 jump attack. A grounded, unhurt enemy is marked attacking, which makes
		// algoritimoAnimacao_f play the wind-up.
		if (GetComponent<gravidade>().grounded_v && !levaDano_v  && !inativado_v)
		{
			attacking_v = true;
		}
		
		if (!blockJumpIA2_v)
		{
			// On entering "atack": gravity 2, 35000 up and 12000 sideways, collider 0 on, player
			// collision off, and the landing check blocked for 0.2 s.
			if (an_v.GetCurrentAnimatorStateInfo(0).IsName("atack") && !jumpIA2_v)
			{

				jumpIA2_v = true;
				GetComponent<gravidade>().velGAir = 2;
				GetComponent<gravidade>().velGGrounded = 2;
				addForceDead_f(transform.up,35000);
				colliderAttack_v[0].collider.enabled = true;
				if (direcao_v == "di")
				{
					rigidbody.AddForce(transform.right * 12000 * Time.deltaTime);
				}
				else
				{
					rigidbody.AddForce(-transform.right * 12000 * Time.deltaTime);
				}
				gr_v.animation.Play("enemieA_vira_di_es");
				StartCoroutine("timeJumpBlockGroundIA2_f");
				setIgnoreCollisionPlayer_f(true);
				levaDano_v = false;
                                gr_v.transform.localScale = defaultGrScale_v;

			}

			// Landing after the block ends the attack, restores player collision and plays the
			// turn for direcao_v.
			if (an_v.GetCurrentAnimatorStateInfo(0).IsName("atack") && GetComponent<gravidade>().groundedPlaneta_v && jumpIA2_v && !blockJumpIA2_v)
			{
				attacking_v = false;
				jumpIA2_v = false;
				setIgnoreCollisionPlayer_f(false);
				colliderAttack_v[0].collider.enabled = false;
				if (direcao_v == "di")
				{
					gr_v.animation.Play("enemieA_vira_es_di");
				}
				else
				{
					gr_v.animation.Play("enemieA_vira_di_es");
				}
			}
		}
	}


	IEnumerator timeJumpBlockGroundIA2_f()
	{
		blockJumpIA2_v = true;
		
		yield return new WaitForSeconds(0.2f);
		
		blockJumpIA2_v = false;
	}

	void changeCollidersAtacksEnable_f(bool evt)
	{
		// Toggles each hitPlayer component and its collider, activating inactive objects and
		// skipping null entries.
		for (int i = 0; i < colliderAttack_v.Length; i++)
		{
			if (colliderAttack_v[i])
			{
				if (!colliderAttack_v[i].gameObject.active)
				{
					colliderAttack_v[i].gameObject.active = true;
				}
				colliderAttack_v[i].enabled = evt;
				colliderAttack_v[i].collider.enabled = evt;
			}
		}
	}

    void changeActiveAtacksEnable_f(bool evt)
	{
		// Same as above, but toggles only the components and leaves the colliders as they are.
		for (int i = 0; i < colliderAttack_v.Length; i++)
		{
			if (colliderAttack_v[i])
			{
				if (!colliderAttack_v[i].gameObject.active)
				{
					colliderAttack_v[i].gameObject.active = true;
				}
				colliderAttack_v[i].enabled = evt;
			}
		}
	}

	void IA3_f()
	{
		
		if (escolhendoPosicao_v) { return; }
		
		// ia3 attack colliders are on while running or while the player is airborne. They are off
		// while standing with a grounded player, or while knocked down.
		if (PC_s && PC_s.grounded_v && !viradoIA3_v)
		{
			if (!corre_v)
			{
				changeCollidersAtacksEnable_f(false);
			}
			else
			{ 
				changeCollidersAtacksEnable_f(true);
			}
		}
		
		if (PC_s && !PC_s.grounded_v && !viradoIA3_v)
		{ 
			changeCollidersAtacksEnable_f(true);
		}
		
		if (viradoIA3_v)
		{
			changeCollidersAtacksEnable_f(false);
		}
		
		
		
		if (!an_v.GetCurrentAnimatorStateInfo(0).IsName("run"))
		{
			return;
		}
		
		corre_f();
	}

	void escolhendoPosicao_f()
	{
		// Spawn drift: pushes along direcao_v only while the tumor exists and is inactive, that
		// is, until addTumor_f activates it.
		if (tumor_v)
		{
			if (!tumor_v.gameObject.active)
			{
        
            if (direcao_v == "di")
                    {
        
                        rigidbody.AddForce(transform.right * velEscolhendoPosicao_v * Time.deltaTime);
                    }
            else
                    {
        
        
                        rigidbody.AddForce(-transform.right * velEscolhendoPosicao_v * Time.deltaTime);
                    }
			}
		}
	}



	IEnumerator levanta_f(float time)
	{
		// Get-up after a knockdown. An ia3 enemy is marked knocked down and stopped. An impact
		// sound plays at the camera's z.
		if (ia3_v)
		{
			viradoIA3_v = true;
            rigidbody.velocity = Vector3.zero;
		}

		Vector3 psa = transform.position;
		psa.z = Camera.main.transform.position.z;
		addAudio.add_f(player_v.GetComponent<player>().getAudioImpactA_f(),psa);
		yield return new WaitForSeconds(time);
		// After the wait, z is reset to 0 and a non-ia3 enemy gets an 80000 push along
		// +transform.right.
		transform.position = new Vector3(transform.position.x, transform.position.y, 0);
		caidoMorto_v = false;
		parado_v = true;
		
		if (!ia3_v)
		{
			addForceDead_f(transform.right,80000);
		}
		
		yield return new WaitForSeconds(0.001f);
		defaultPosicaoCollider_f();
		an_v.Play(anNameGetUpFall_v);
		
		levaDano_v = false;
		
		// ia3 leaves the knocked-down state. Both cycle coroutines are stopped, so running resumes
		// only after reStartIA3Event_f.
		if (ia3_v)
		{
			viradoIA3_v = false;
			StopCoroutine("stopCorreIA3_f");
			StopCoroutine("startCorreIA3_f");
		}
	}



	void algoritimoAnimacao_f()
	{

        // Picks idle, wind-up and run animations and toggles noPush_s. It does nothing while
        // inactive, dead, with the animator disabled, or during the spawn delay.
        if (inativado_v) { return; }
		

		if (morre_v) { return;}
		
		
		if (!an_v.enabled) { return;}
		
		if (escolhendoPosicao_v) { return; }
		
		// A neutral attack plays "antiAtackIA2" unless "atack" is already playing.
		if (neutroAttack_v)
		{
			if (!an_v.GetCurrentAnimatorStateInfo(0).IsName("atack"))
			{
				an_v.Play("antiAtackIA2");
				return;
			}
		}
		

		
		if (parado_v)
		{
			// ia3 idle plays "levanta" and restores the standing capsule, unless the enemy is
			// already standing or getting up.
			if (ia3_v)
			{
				
				if (!an_v.GetCurrentAnimatorStateInfo(0).IsName("stand"))
				{
					if (!an_v.GetCurrentAnimatorStateInfo(0).IsName(anNameGetUpFall_v))
					{
						an_v.Play("levanta");
						GetComponent<CapsuleCollider>().center = centerCollider_v;
						GetComponent<CapsuleCollider>().height = heightCollider_v;
					}
				}
			}
			else
			{
				
				if (!an_v.GetCurrentAnimatorStateInfo(0).IsName(anNameGetUpFall_v))
				{
					an_v.Play("stand");
				}
			}
		}
		
		
		if (attacking_v)
		{
			
			// Plays the wind-up when attacking but not yet in "atack". After spawn, noPush_s is
			// enabled for ia1 and ia2.
			if (!an_v.GetCurrentAnimatorStateInfo(0).IsName("atack"))
			{
				if (!ia2_v)
				{ 
					an_v.Play("antiAtack");
				}
				else
				{
					an_v.Play("antiAtackIA2");
				}
				
				if (noPush_s)
				{ 
					if (ia1_v || ia2_v)
					{ 
						if (!escolhendoPosicao_v)
						{ 
							noPush_s.enabled = true;
						}
					}
				}
			}
			else
			{
				// noPush_s is off for ia2, and on for ia1 only while idle.
				if (noPush_s)
				{ 
					if (ia2_v)
					{ 
						noPush_s.enabled = false;
					}
					
					if (ia1_v && parado_v)
					{ 
						noPush_s.enabled = true;
					}
					
					if (ia1_v && !parado_v)
					{ 
						noPush_s.enabled = false;
					}
				}
			}
		}
		else
		{
			
			
			
			if (noPush_s)
			{ 
				
				if (ia2_v)
				{ 
					noPush_s.enabled = false;
				}
				
				if (ia1_v && parado_v)
				{ 
					noPush_s.enabled = true;
				}
				
				if (ia1_v && !parado_v)
				{ 
					noPush_s.enabled = false;
				}
			}
		}
		
		
		// The run animation plays only when no attack, reaction or fall is active and the enemy is
		// grounded.
		if (attacking_v )
		{
			return;
		}
		
			if (inativado_v)
		{
			return;
		}

		if (levaDano_v)
		{
			return;
		}
		
		if (levaDanoStrong_v)
		{
			return;
		}
		
		if (caiNoAr_v)
		{
			return;
		}
		
		if (!GetComponent<gravidade>().grounded_v)
		{
			return;
		}
		
		
		if (corre_v)
		{
			// ia3 crouches into "abaixa" with the shorter capsule from Awake. IA3_f pushes only
			// once "run" is playing.
			if (ia3_v)
			{
				if (!an_v.GetCurrentAnimatorStateInfo(0).IsName("run"))
				{
					an_v.Play("abaixa");
				GetComponent<CapsuleCollider>().center = centerDownCollider_v;
				GetComponent<CapsuleCollider>().height = heightDownCollider_v;
					
				
				}
			}
			else
			{
				an_v.Play("run");
			}
		}

	}

	IEnumerator checkGroundedPosDead_f()
    {
		// Delays checkGrounded_v by 0.1 s, so the frame of a launch is not taken as a landing.
		yield return new WaitForSeconds(0.1f);
		
		checkGrounded_v = true;
	}

	/// <summary>
	/// Public. It clears levaDano_v, which releases IA_f and algoritimoAnimacao_f from their early
	/// returns for a hurt enemy.
	/// </summary>
	public
void endDanoEvent_f()
	{

		levaDano_v = false;


	}
}
