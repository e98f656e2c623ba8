/*
 * Handles an enemy's reaction when an attack trigger touches it. The enemy reads the collider's
 * name and tag, gets its new life from damageValue, spawns hit effects, plays damage animations
 * and the smash camera animation, and pushes itself or the player away. OnTriggerEnter routes each
 * hit either to a direct life change or to perdeLife_f, which also restarts the timed stagger and
 * damage-block coroutines. When life drops to 1 or less, morre_f runs once, counts the kill once,
 * and disables the listed objects. If effectDead_v is set, it also starts explode_f, which spawns
 * death effects, drops items and may destroy the object. Awake and Start look up tagged scene
 * objects that every later call relies on.
 */
using UnityEngine;
using System.Collections;

public class levaHit : MonoBehaviour
{
	/// <summary>
	/// Fetched from the mainGamePlay object in Awake and handed to damageValue.damageValue_f on
	/// every life change.
	/// </summary>
	achievments achievments_s;
	
    /// <summary>
    /// Index into mainGamePlay_s.enemiesCount_v. It stays 0 without a myNum component, but
    /// countEnemie_f only reads it when that component exists.
    /// </summary>
    int myNum_v;
    /// <summary>
    /// The enemy counts as dead at 1 or less, not at 0. For example, a hit that takes life from 3
    /// to 1 already calls morre_f.
    /// </summary>
    public int life_v;
	/// <summary>
	/// Push applied to the player on "hit"-tagged contacts. It only acts when above 0, life_v is
	/// above 1 and the player is closer than maxDistanceForForce_v.
	/// </summary>
	public int forceEmpurra_v = 0;
	public float maxDistanceForForce_v;
    public float maxDistanceLevaDano_v = 4;
	
	public float secondsToExplode_v; 
	
    public bool eventualDecrement_v = false;
	
    public bool morre_v = false;
    /// <summary>
    /// Picks the branch of OnTriggerEnter. False runs the general branch. True runs a branch where
    /// only missile, drill, tornado, asteroid, smash, smash-plus, strong-charge, perfect-hit and
    /// explosion contacts reach perdeLife_f.
    /// </summary>
    public bool soLevaSmashAttack_v = false;
    /// <summary>
    /// When true, the smash-named collider is dropped at the very start of OnTriggerEnter.
    /// </summary>
    public bool nLevaSmashAttack_v = false;
    /// <summary>
    /// While true, most paths skip perdeLife_f and use the alternate audio or hit effect index
    /// instead.
    /// </summary>
    public bool invensible_v = false;
    public bool destroyColliderOnDeath_v = false;
    public bool afastaHitOnHammer_v;
	
    /// <summary>
    /// Played on an_v in morre_f whenever it is not empty, so an_v must then be assigned.
    /// </summary>
    public string nameAnMorre_v;
    /// <summary>
    /// Clip name on the legacy Animation. It is used only while animatorDano_v is empty.
    /// </summary>
    public string anDano_v;
    public string animatorDano_v;
	
	 public constanteMove constanteMove_s;
    public Animator an_v;
    public Animation animation_v;
    /// <summary>
    /// Switched off during the 0.4 s stagger so the enemy cannot hit back, and switched on again
    /// only if it is still alive.
    /// </summary>
    public Collider colliderAttack_v;
	
	public float forceSmashKick_v = 35;
	
    public GameObject objDestroyOnMorre_v; 
    public GameObject objAddOnDestroyobjMorre_v;
    public GameObject pointHead_v;
    public GameObject centerPoint_v;
	public GameObject centerPoint2_v;
	
    public GameObject effectDead_v;
	public GameObject effectDead2_v;
	public float ZObjEffectDead2_v = -0.8f;
    /// <summary>
    /// Indexed by hitNum in addHitEffect_f. The paths here pass 0 to 5, so each index a configured
    /// path can reach needs an entry.
    /// </summary>
    public GameObject[] hitEffect_v;
    public GameObject[] inactiveOnDeath_v;
    public Collider[] inactiveColliderOnDeath_v;

    public GameObject hitEffectStrong_v;
    /// <summary>
    /// Found by tag in Start. Its Animation is played on heavy hits, death pushes and smash kicks.
    /// </summary>
    GameObject cameraSmash_v;
    /// <summary>
    /// True for 0.4 s after perdeLife_f or misselDano_f. Meanwhile, smash-plus variants and
    /// strong-charge contacts are ignored.
    /// </summary>
    bool blockLevaDano_v;
    playerControll playerC_s;
	public dropItem dropItem_s;
    mainGamePlay mainGamePlay_s;
    public hitPlayer hitPlayer_s;

    public levaHit2 levaHit2_s;
    public levaHitAir levaHitAir_s;
    /// <summary>
    /// Set by a smash-plus "Di" or "Es" hit and cleared at the end of acabaAfasta_f. This keeps one
    /// drag from hitting again before the push window ends.
    /// </summary>
    bool arrastando_v = false;

    public string[] ignoreColidersNames_v;
     /// <summary>
     /// Holds the collider name only while OnTriggerEnter runs, so anDano_f can report it through
     /// playerAcertaHit_f. It is emptied at the end of the handler.
     /// </summary>
     string playerDanoName_v;

    public GameObject piscaOndano_v;

    public enemieAir_b enemieAir_s;

    bool levaDano_v = false;

    /// <summary>
    /// Set only by a tornado hit in the smash-only branch. afasta_f reads its target's direction,
    /// and fimAfasta_f clears it.
    /// </summary>
    GameObject afastaObj_v;

    bool afastando_v = false;

    bool blockSmash_v = false;
	
    /// <summary>
    /// Works only as a switch. Any value of 0 or more makes Start ignore collisions between this
    /// object's layer and layer 12.
    /// </summary>
    public int ignoreCollisionLayer_v = -1;
    public bool destroyThis_v = true;
	
	/// <summary>
	/// morre_f and explode_f both call countEnemie_f, and this flag turns the second call into a
	/// no-op.
	/// </summary>
	bool counted_v = false;
	 GameObject objEffect1;
	GameObject objEffect2;
    void Awake()
    {
        // FindWithTag returns null when no object has the tag, and the chained GetComponent then
        // throws. The scene needs a "Player"-tagged object with playerControll and a
        // "mainGamePlay"-tagged object.
        playerC_s = GameObject.FindWithTag("Player").GetComponent<playerControll>();
        mainGamePlay_s = GameObject.FindWithTag("mainGamePlay").gameObject.GetComponent<mainGamePlay>();
		achievments_s = mainGamePlay_s.GetComponent<achievments>();
    }
    void Start()
    {
	    if(GetComponent<constanteMove>())
		{
			constanteMove_s = GetComponent<constanteMove>();
		}
	
        // Needed by most damage paths, which play this object's Animation without a null check.
        cameraSmash_v = GameObject.FindWithTag("smashCamera").gameObject;
		
		
		if(ignoreCollisionLayer_v >= 0)
		{
	        Physics.IgnoreLayerCollision(this.gameObject.layer, 12);
		}
	
	    if(this.GetComponent<myNum>())
		{
			myNum_v = this.GetComponent<myNum>().getMyNum_f();
		}
		
    }
   
   /// <summary>
   /// Reacts to being hit. It flashes piscaOndano_v, restarts the damage animation and tells the
   /// player which attack landed. The component check keeps a second flash from being added while
   /// one is still attached.
   /// </summary>
   void anDano_f()
   {
	   if(piscaOndano_v)
	   {
			if(!piscaOndano_v.GetComponent<piscaColorInstantaneo>())
			{
				piscaOndano_v.AddComponent<piscaColorInstantaneo>().config_f(new Vector3(100,0,0), 2, 0, 0, 0);
				piscaOndano_v.AddComponent<destroyScr>().start_f(piscaOndano_v.GetComponent<piscaColorInstantaneo>(), 1, true);
			}
	   }
	   
	   // A non-empty animatorDano_v takes priority over the legacy clip. The clip is stopped
	   // before playing so each hit restarts it from its start.
	   if(animatorDano_v == string.Empty)
	   {
		   	if(anDano_v != string.Empty)
		   	{
			   	animation_v.Stop(anDano_v);
				animation_v.Play(anDano_v);
		   	}
	   }else
	   {
		   if(animatorDano_v != string.Empty)
		   {
			    if(an_v)
			   {
				   	
			   // When the damage state is already playing, the state with " 0" appended is played
			   // instead, so back-to-back hits alternate between two states.
			   if(an_v.GetCurrentAnimatorStateInfo(0).IsName(animatorDano_v))
			   {
				   an_v.Play(animatorDano_v+" 0");
			   }else
			   {
				    an_v.Play(animatorDano_v);
			   }
			   }
		   }
	   }
 
 		if(playerC_s)
		{
			playerC_s.playerAcertaHit_f(playerDanoName_v);
		}
   }
   
    /// <summary>
    /// Trigger messages still reach a disabled MonoBehaviour, which is why the handler checks
    /// enabled first. Most name checks below are separate ifs, so one contact can match several and
    /// stack their effects.
    /// </summary>
    void OnTriggerEnter(Collider evt) 
    {
		
		if(!this.enabled)
		{
			return;
		}
		if(evt.name == damageValue.getNameSmash_f() && nLevaSmashAttack_v)
		{
			return;
		}
		

		// During the 0.4 s block, repeated smash-plus and strong-charge contacts are dropped
		// before any damage or effect.
		if(blockLevaDano_v)
		{
			if(evt.name == damageValue.getNameSmashPluss_f() || evt.name == damageValue.getNameSmashPluss_f()+"Di" || evt.name == damageValue.getNameSmashPluss_f()+"Es" || evt.name == damageValue.getNameStrongCharge_f())
			{
				return;
			}
		}
	   	
		playerDanoName_v = evt.name;

        if(ignoreColidersNames_v != null&& ignoreColidersNames_v.Length > 0)
        {
            for (int i = 0; i < ignoreColidersNames_v.Length; i++)
            {
                if (evt.collider.name == ignoreColidersNames_v[i])
                {
                    return;
                }
            }
        }

	   // Closest point on the attacker's bounds to this enemy's center. Most hit effects spawn
	   // there instead of at the enemy.
	   Vector3 pointColision = evt.collider.ClosestPointOnBounds(this.transform.position);

	   	float finalForceEmpurra = forceEmpurra_v;
	   
	   	if( life_v > 1 && evt.tag == "hit" && forceEmpurra_v > 0)
	   	{

			float distancia = Vector3.Distance(transform.position, playerC_s.transform.position);
			if(distancia < maxDistanceForForce_v)
			{
			   	playerC_s.rigidbody.velocity = Vector3.zero;
				
				// Velocity is zeroed first so the push is not added to existing motion. A player
				// facing "di" is pushed along -transform.right, any other direction along
				// +transform.right.
				if(playerC_s.direcao_v == "di")
				{
				  
					playerC_s.rigidbody.AddForce (-transform.right * finalForceEmpurra*Time.deltaTime);
				}else
				{
				    playerC_s.rigidbody.AddForce (transform.right * finalForceEmpurra*Time.deltaTime);
				}
			}
			
	   	}


		if(soLevaSmashAttack_v == false)
		{
	
		// Invincible hits only play audio and, for hammer names, an effect. Drill names and the
		// perfect-hit tag bypass this and go to the damage path.
		if(invensible_v && evt.name != damageValue.getNameDrill_f() && evt.tag != damageValue.getTagPerfectHit_f())
		{
			if(evt.tag == "hit" || evt.tag == damageValue.getNameMissel_f())
			{
				addAudio.add_f(playerC_s.player_s.getAudioHit_f(3), transform.position);
				
				if(damageValue.compareHamerDamage_f(evt.name))
				{
					addHitEffect_f(transform.position, 0);
				}
				
			}
		}else
		{
		   
		   
		   	if(evt.tag == damageValue.getTagPerfectHit_f() && life_v > 0 && !morre_v)
		   	{
			   morre_f();
		   	}
		   
	  	 if(evt.tag == "hit" || evt.tag == "missel" )
	  	  { 
		   // Without a Rigidbody, life changes here directly and the stagger coroutines are not
		   // started. With one, perdeLife_f handles damage and also starts them, and
		   // perdeLifeHamer_f runs again further down.
		   if(this.rigidbody == null)
		   {
		   		life_v = damageValue.damageValue_f(evt.name, evt.tag, life_v, playerC_s.getDiveSmashPluss_f(), name, achievments_s);
		   
			   if(invensible_v)
			   {
				   addAudio.add_f(playerC_s.player_s.getAudioHit_f(3), transform.position);
			   }else
			   {
			   playerC_s.player_s.checkAudioHit_f(evt.name);
			   }
			   
			   if(damageValue.compareHamerDamage_f(evt.name))
			   {
			   		addHitEffect_f(transform.position, 0);
			   }
			   
				anDano_f();
		   }else
		   {
		   		perdeLife_f(evt.name, evt.tag);
		   }
	  	  }
		   
	   }
	   
	   
	   
		   
			// Invincible enemies show effect 4 instead of 0, but still play the damage animation
			// and get pushed.
			if(evt.name == damageValue.getNameDrill_f() || evt.name == damageValue.getNameDashPunch_f())
			{
				if(invensible_v)
				{
			   		addHitEffect_f(transform.position, 4);
				}else
				{
					addHitEffect_f(transform.position, 0);
				}
				
				anDano_f();
				cameraSmash_v.animation.Play();
				afasta_f(evt.name);
			}
			
			
		if(evt.name == damageValue.getNameTornado_f())
		{
				addHitEffect_f(pointColision, 0);
		}
		
		
		
		
		
		// Together with the asteroid check just below, one asteroid contact spawns two hit
		// effects.
		if(damageValue.compareNameList_f(evt.name, damageValue.getNameAsteroids_f()))
		{
				addHitEffect_f(pointColision, 0);
				perdeLife_f(evt.name, evt.tag);
		}
		
		

		
		
		if(damageValue.compareNameList_f(evt.name, damageValue.getNameAsteroids_f()))
		{
				addHitEffect_f(pointColision, 0);
		}
		
	   
	   // AP and GP names map to effect indices. 0, 2 and 4 use 0, 1 uses 1, 3 uses 2, 5 uses 3,
	   // and 6 picks 0 or 1 at random, because Random.Range with ints excludes 2.
	   if(evt.name == damageValue.getNameAP_f(0))
	   {
			addHitEffect_f(pointColision, 0);
	   }
	   
	    if(evt.name == damageValue.getNameAP_f(1))
	   {
		    addHitEffect_f(pointColision, 1);
	   }
	   
	       if(evt.name == damageValue.getNameAP_f(2))
	   {
		        addHitEffect_f(pointColision, 0);
	   }
	   
		 if(evt.name == damageValue.getNameAP_f(3))
	   {
			 addHitEffect_f(pointColision, 2);
	   }
	   
	     if(evt.name == damageValue.getNameAP_f(4))
	   {
		     addHitEffect_f(pointColision, 0);
	   }
	   
	     if(evt.name == damageValue.getNameAP_f(5))
	   {
		     addHitEffect_f(pointColision, 3);
	   }
	   
	     if(evt.name == damageValue.getNameAP_f(6))
	   {
		     addHitEffect_f(pointColision, Random.Range(0,2));
	   }
	   
	     if(evt.name == damageValue.getNameGP_f(0))
	   {
		     addHitEffect_f(pointColision, 0);
	   }
	   
	     if(evt.name == damageValue.getNameGP_f(1))
	   {
		    addHitEffect_f(pointColision, 1);
	   }
	   
	     
	   
	       if(evt.name == damageValue.getNameGP_f(2))
	   {
		        addHitEffect_f(pointColision, 0);
	   }
		 if(evt.name == damageValue.getNameGP_f(3))
	   {
			 addHitEffect_f(pointColision, 2);
	   }
	   
	     if(evt.name == damageValue.getNameGP_f(4))
	   {
		     addHitEffect_f(pointColision, 0);
	   }
	   
	     if(evt.name == damageValue.getNameGP_f(5))
	   {
		     addHitEffect_f(pointColision, 3);
	   }
	   
	     if(evt.name == damageValue.getNameGP_f(6))
	   {
		     addHitEffect_f(pointColision, Random.Range(0,2));	   
	   }
	   
	      if(evt.name == damageValue.getNameGP_f(7))
	   {
		     addHitEffect_f(pointColision, 0);
			cameraSmash_v.animation.Play();
	   }
	   
	   
	   	  if(evt.name == damageValue.getNameStrong_f())
		  {
			       addHitEffect_f(pointColision, 0);
			   	 cameraSmash_v.animation.Play();
		  }
		   
		  if(evt.name == damageValue.getNameStrongCharge_f())
		  {
			       addHitEffect_f(pointColision, 3);
			       addHitEffectStrong_f(transform.position);
			   	 cameraSmash_v.animation.Play();
		  }
		  
		  if(evt.tag == damageValue.getTagPerfectHit_f())
		  {
			       addHitEffect_f(pointColision, 3);
			       addHitEffectStrong_f(transform.position);
			   	 cameraSmash_v.animation.Play();
		  }
	    
		  if(evt.name == damageValue.getNameSmash_f() && !nLevaSmashAttack_v)
		  {
			  addHitEffect_f(pointColision, 0);
			  
			 smashKick_f();
		  }
		  
		

		  
		  if(evt.name == damageValue.getNameSmashPluss_f())
		  {
			  addHitEffect_f(pointColision, 0);
			  
			  
		  }
		  
		  if(evt.name == damageValue.getNameSmashPluss_f()+"Di")
		  {
			  addHitEffect_f(pointColision, 0);
			  
			  
		  }
		  
		  if(evt.name == damageValue.getNameSmashPluss_f()+"Es")
		  {
			  addHitEffect_f(pointColision, 0);
			  
			  
		  }

		 if(evt.tag == damageValue.getNameMissel_f())
		  {
			  misselDano_f(evt);
		  }
		  
		  }else 
		  {
			  
		 	 // Smash-only branch. Each listed contact calls perdeLife_f itself, usually skipped
		 	 // while invensible_v is set.
		 	 if(evt.tag == damageValue.getNameMissel_f())
			  {
				  misselDano_f(evt);

					perdeLife_f(evt.name, evt.tag);
			  }
		  
		   
		  if(evt.name == damageValue.getNameDrill_f())
			{
				if(invensible_v)
				{
			   		addHitEffect_f(transform.position, 5);
				}else
				{
					addHitEffect_f(transform.position, 0);
				}
				
				anDano_f();
				cameraSmash_v.animation.Play();
				afasta_f(evt.name);
				
				perdeLife_f(evt.name, evt.tag);
			}
			
		  // afastaObj_v is set before afasta_f so the push follows the tornado's own constanteMove
		  // direction.
		  if(evt.name == damageValue.getNameTornado_f())
		  {
				
				if(invensible_v)
				{
 					addHitEffect_f(transform.position, 5);
				}else
				{
					addHitEffect_f(transform.position, 0);
				}
				
				anDano_f();
				
				cameraSmash_v.animation.Play();

				afastaObj_v = evt.gameObject;
				
				afasta_f(evt.name);
				

					perdeLife_f(evt.name, evt.tag);
		  }
		  
		  
		  
		  if(damageValue.compareNameList_f(evt.name, damageValue.getNameAsteroids_f()))
		  {
			   addHitEffect_f(pointColision, 0);
			  
			  perdeLife_f(evt.name, evt.tag);
		  }
		  
		  
		  if(evt.name == damageValue.getNameSmash_f())
		  {
		  	 if(!invensible_v)
			  {
					perdeLife_f(evt.name, evt.tag);
			  }
			  
			  addHitEffect_f(pointColision, 0);
			  
			  // The kick is skipped while the player is in a dive smash plus, though the damage
			  // and effect still apply.
			  if(!playerC_s.getDiveSmashPluss_f())
			  {
			  	smashKick_f();

			  }
		  }
		  
		    if(evt.name == damageValue.getNameSmashPluss_f())
		  {
		  	 if(!invensible_v)
			  {
					perdeLife_f(evt.name, evt.tag);
			  }
			  
			  
			  addHitEffect_f(pointColision, 0);
			  
		  }
		 
		    // arrastando_v lets only the first contact of a drag count until the 0.6 s push window
		    // ends.
		    if(evt.name == damageValue.getNameSmashPluss_f()+"Di" && !arrastando_v)
		  {
		  	 if(!invensible_v)
			  {
					perdeLife_f(evt.name, evt.tag);
			  }
			  
			 arrastando_v = true;
			 addHitEffect_f(pointColision, 0);
			  
			 afasta_f(evt.name);
		  }
		  
		  if(evt.name == damageValue.getNameSmashPluss_f()+"Es" && !arrastando_v)
		  {

		  	 if(!invensible_v)
			  {
					perdeLife_f( evt.name, evt.tag);
			  }
			  
			  arrastando_v = true;
			  addHitEffect_f(pointColision, 0);
			  
			  afasta_f(evt.name);
		  }


		 
		  if(evt.name == damageValue.getNameStrongCharge_f() || evt.tag == damageValue.getTagPerfectHit_f())
		  {
			   if(!invensible_v)
			  {
					perdeLife_f( evt.name, evt.tag);
			  }
			  
			 
			  
			  addHitEffect_f(pointColision, 0);
			  
			  afasta_f(evt.name);
			
		  }
		  
		    if(evt.name == damageValue.getNameExplosion_f())
		  {
			   if(!invensible_v)
			  {
					perdeLife_f( evt.name, evt.tag);
			  }
			  
			  addHitEffect_f(pointColision, 0);
			  
			  afasta_f(evt.name);
			
			  anDano_f();
		  }
		  
		  }
		  
		  
		  
		  
		  
		  // Rigidbody enemies also check for hammer names, which damage, spawn the strong effect
		  // and push.
		  if(this.rigidbody)
		   {
			 perdeLifeHamer_f(evt.name, evt.tag, pointColision);
		   }
		   
	       // Catches deaths from the direct life change in the general branch, which does not pass
	       // through perdeLife_f.
	       if(life_v <= 1)
	       {
		       morre_f();
	       }
		   
		   if(evt.name == damageValue.getNameGP_f(3))
		   {
		   		cameraSmash_v.animation.Play();
		   }
		   
		    if(evt.name == damageValue.getNameAP_f(3))
		   {
			   cameraSmash_v.animation.Play();
		   }
		   
		   // Clears the name so anDano_f calls from coroutines or other scripts report an empty
		   // attack.
		   playerDanoName_v = string.Empty;
		   
		   
		   
		 
    }

	/// <summary>
	/// Destroys the object the missile points to through apontGameObject and restarts both 0.4 s
	/// timers. It does not change life itself.
	/// </summary>
	void misselDano_f (Collider evt) 
	{
				addHitEffect_f(transform.position, 0);
	  
				anDano_f();
				evt.gameObject.GetComponent<apontGameObject>().target_v.gameObject.GetComponent<destroy>().destroyObj();
				cameraSmash_v.animation.Play();
				afasta_f(evt.name);
				StopCoroutine("blockLevaDano_f");
				StartCoroutine("blockLevaDano_f");
			
				StopCoroutine("levaDano_f");
				StartCoroutine("levaDano_f");
	}

    /// <summary>
    /// Life only changes while alive, but audio and both timers restart on every call.
    /// StopCoroutine by name makes each hit restart the timer: a second hit 0.3 s after the first
    /// keeps the block on until 0.7 s.
    /// </summary>
    public void perdeLife_f( string evt, string evtTag)
    {
		
	    if(!morre_v)
	    {
			   life_v = damageValue.damageValue_f(evt, evtTag, life_v, playerC_s.getDiveSmashPluss_f(), name, achievments_s);
	    }
	    playerC_s.player_s.checkAudioHit_f(evt);
			print("audio1");
		
		
		StopCoroutine("blockLevaDano_f");
		StartCoroutine("blockLevaDano_f");
		
		   StopCoroutine("levaDano_f");
		StartCoroutine("levaDano_f");
	   if(life_v <= 1)
	   {
		   morre_f();
	   }
    }

      /// <summary>
      /// 0.4 s stagger: movement and the enemy's own attack collider are switched off, so it can't
      /// hit back while flinching. They are switched back on afterwards unless the enemy has died.
      /// </summary>
      IEnumerator levaDano_f()
    {
	    if(constanteMove_s)
	    {
		    constanteMove_s.enabled = false;
	    }
	    if(colliderAttack_v)
	    {
		    colliderAttack_v.enabled = false;
	    }
        levaDano_v = true;
		   
         yield return new WaitForSeconds(0.4f);

        levaDano_v = false;
	    if(morre_v)
	    {
		    yield break;
	    }
	    if(colliderAttack_v)
	    {
		    colliderAttack_v.enabled = true;
	    }
	    if(constanteMove_s)
	    {
		    constanteMove_s.enabled = true;
	    }
		
    }

    /// <summary>
    /// Exposes whether the 0.4 s stagger is active.
    /// </summary>
    public bool getLevaDano_f()
    {
        return levaDano_v;
    }

    /// <summary>
    /// Public hammer entry point. Nothing happens unless damageValue.compareHamerDamage_f accepts
    /// the name.
    /// </summary>
    public void perdeLifeHamer_f(string evt, string evtTag, Vector3 pointColision)
    {
        if (damageValue.compareHamerDamage_f(evt))
        {
            if (!invensible_v)
            {
                perdeLife_f(evt, evtTag);
            }

            addHitEffect_f(pointColision, 0);

            addHitEffectStrong_f(transform.position);

            cameraSmash_v.animation.Play();

            afasta_f(evt);

        }
    }

    /// <summary>
    /// Pushes the enemy's Rigidbody with 2100000 × Time.deltaTime, which is about 35000 at 60 fps.
    /// The checks run in order: missile "Di" or "Es" suffix, then the tornado's direction, then
    /// hammer raycasts. Only the first matching one pushes. Nothing is pushed without hitPlayer_s,
    /// yet fimAfasta_f still starts the movement lock.
    /// </summary>
    void afasta_f(string evt)
    {
	    if(afastando_v)
	    {
		    return;
	    }
	    
	   
	    
        if (hitPlayer_s)
        {
			
            hitPlayer_s.stopMoveNumerator();
            if (evt == damageValue.getNameMissel_f()+"Di")
            {
				
				
				
				
                rigidbody.AddForce(transform.right* 2100000*Time.deltaTime);
                fimAfasta_f();
                return;
            }

            if (evt == damageValue.getNameMissel_f()+"Es")
            {
                rigidbody.AddForce(-transform.right* 2100000*Time.deltaTime);
                fimAfasta_f();
                return;
            }

            // afastaObj_v must carry apontGameObject whose target has constanteMove, or the
            // chained member access throws.
            if (afastaObj_v != null)
            {
                constanteMove constMov = afastaObj_v.GetComponent<apontGameObject>().target_v.GetComponent<constanteMove>();
                if (constMov.direcao_v == "di")
                {
                    rigidbody.AddForce(transform.right * 2100000 * Time.deltaTime);
                    print("di hit");
                    fimAfasta_f();
                    return;
                }

                if (constMov.direcao_v == "es")
                {
                    rigidbody.AddForce(-transform.right * 2100000 * Time.deltaTime);
                    print("es hit");
                    fimAfasta_f();
                    return;
                }
            }

           
            
            // Rays reach 3 units each way. Something on the right pushes the enemy left, and
            // something on the left pushes it right. If both rays hit, the equal forces cancel.
            if (afastaHitOnHammer_v && GetComponent<Rigidbody>())
            {
                RaycastHit hit;
                if (Physics.Raycast(transform.position, transform.right, out hit, 3))
                {
                    rigidbody.AddForce(-transform.right * 2100000 * Time.deltaTime);
                    Debug.DrawLine(transform.position, hit.point);
                }

                RaycastHit hit2;
                if (Physics.Raycast(transform.position, -transform.right, out hit2, 3))
                {
                    rigidbody.AddForce(transform.right * 2100000 * Time.deltaTime);
                    Debug.DrawLine(transform.position, hit2.point);
                }
            }
        }
        fimAfasta_f();
    }

    // afastando_v is always false here because of the early return in afasta_f, so every push
    // opens the 0.6 s window.
    void fimAfasta_f()
    {
        if(!afastando_v)
        {
            StopCoroutine("acabaAfasta_f");
            StartCoroutine("acabaAfasta_f");
        }
        // Cleared so a later non-tornado push does not reuse an old tornado's direction.
        afastaObj_v = null;
    }

    /// <summary>
    /// Locks movement for 0.6 s and unlocks it only if life_v is still above 0. The drag flag is
    /// reset either way.
    /// </summary>
    IEnumerator acabaAfasta_f()
    {
	    
	    if(constanteMove_s)
	    {
		    constanteMove_s.enabled = false;
	    }
	    afastando_v = true;
        yield return new WaitForSeconds(0.6f);
	    
		if(life_v > 0)
	    {
		    if(constanteMove_s)
		    {
	    	constanteMove_s.enabled = true;
		    }
	    }
		
		afastando_v = false;
		
        arrastando_v = false;
    }

    /// <summary>
    /// Sends the player into a smash kick off this enemy. The parent's name is used when there is
    /// one. blockSmash_v allows one kick per 0.2 s, and the player is moved to pointHead_v first
    /// when it is set.
    /// </summary>
    public void smashKick_f()
    {

		
        string nameLeva_v = string.Empty;
		
		if(transform.parent != null)
		{
	       nameLeva_v = transform.parent.name;
		}else
		{
	        nameLeva_v = gameObject.name;
		}
		
	    if(blockSmash_v)
	    {
		    return;
	    }
	    
	    // blockSmash_f yields before touching the flag, so setting the flag after starting it
	    // still leaves the block on for the full 0.2 s.
	    StartCoroutine("blockSmash_f");
	    blockSmash_v = true;
		
	   playerC_s.GetComponent<player>().addHitEffectSmash_f(new Vector2(0f, 0.4f), transform, 1.3f, 0f, playerC_s.player_s.hitEffectSmash_v);
	   
	   if(pointHead_v)
	   {
		   playerC_s.gameObject.transform.position = pointHead_v.transform.position;
	   }
	   
       cameraSmash_v.animation.Play();
	    
        playerC_s.smashKickIsolado_f(0, forceSmashKick_v, nameLeva_v);
    }

      IEnumerator blockSmash_f()
    {
	    
		
         yield return new WaitForSeconds(0.2f);

        blockSmash_v = false;
    }

    IEnumerator blockLevaDano_f()
    {
        blockLevaDano_v = true;

        yield return new WaitForSeconds(0.4f);

        blockLevaDano_v = false;
    }

    /// <summary>
    /// Runs its body once. morre_v is set only at the end, after which Update and later hits no
    /// longer reach it.
    /// </summary>
    void morre_f()
    {
	    if(morre_v)
	    {
		    return;
	    }
	    
	    countEnemie_f();
	    
	    tag = "enemieDead";
	    
		if(levaHitAir_s)
		{
			levaHitAir_s.morre_f();
		    levaHitAir_s.explode_f();
		}
		
		if(levaHit2_s)
		{
			levaHit2_s.morre_f();
			// The attached levaHit2 is sent flying away from the player: (1,1) when the player
			// faces "di", otherwise (-1,1).
			if(playerC_s.getDirection_f() == "di")
			{
				levaHit2_s.morreLapadaRigthForceDirection_f(new Vector3(1,1));
			}else
			{
				levaHit2_s.morreLapadaRigthForceDirection_f(new Vector3(-1,1));
			}
		}
		
	
		
		
		if(objDestroyOnMorre_v)
        {
            // Destroy takes effect at the end of the frame, so the replacement below can still
            // read the destroyed object's position.
            Destroy(objDestroyOnMorre_v.gameObject);

            if(objAddOnDestroyobjMorre_v)
            {
                Instantiate(objAddOnDestroyobjMorre_v, objDestroyOnMorre_v.transform.position, Quaternion.identity);
            }


        }
		
        if(destroyColliderOnDeath_v)
        {
            Destroy(collider);
        }
		
        if(nameAnMorre_v != string.Empty)
        {
            an_v.Play(nameAnMorre_v);
        }



        // Without effectDead_v, this script never destroys the enemy. It stays with the
        // "enemieDead" tag and its listed parts disabled.
        if(effectDead_v)
        {
            StartCoroutine(explode_f());
        }
		
		
		
		inactiveOnDeath_f();
		inactiveColliderOnDeath_f();
		
		morre_v = true;
    }
	
	/// <summary>
	/// Both loops skip null entries and use the legacy active property to switch off objects and
	/// colliders.
	/// </summary>
	void inactiveOnDeath_f()
	{
		for (int i = 0; i < inactiveOnDeath_v.Length; i++)
		{
			if(inactiveOnDeath_v[i]){
				inactiveOnDeath_v[i].active = false;
			}
			
		}
	}
	void inactiveColliderOnDeath_f()
	{
		for (int i = 0; i < inactiveColliderOnDeath_v.Length; i++)
		{
			if(inactiveColliderOnDeath_v[i])
			{
				inactiveColliderOnDeath_v[i].active = false;
			}
		}	
		
	}
	
	/// <summary>
	/// Updates wave and spawn bookkeeping once per enemy. An enemy flagged eventualDecrement_v must
	/// also have a tags component, since tags_v[0] is read without a check.
	/// </summary>
	void countEnemie_f()
	{

		if(counted_v)
		{
			return;
		}
		
		
		if(eventualDecrement_v && GetComponent<tags>().tags_v[0] == "Eventual")
		{

		  mainGamePlay_s.waveC_s[mainData.getDifficulty_f()].decrementEventual_f();
		}
		
	   	// Only myNum enemies whose getFixApear_f is false change the per-type count and trigger
	   	// addEnemie_f.
	   	if(this.GetComponent<myNum>() && !GetComponent<myNum>().getFixApear_f()){

				

			mainGamePlay_s.enemiesCount_v[myNum_v]--;
			mainGamePlay_s.addEnemie_f(myNum_v);
	   	}
		
		if(GetComponent<enemieRealName>())
		{
		   stats.saveEnemieDead_f(GetComponent<enemieRealName>().getName_f());
		}
		
		counted_v = true;
	}

    /// <summary>
    /// After secondsToExplode_v, spawns the death effects, triggers the drop and, if destroyThis_v,
    /// plays the death sound and destroys the object. Movement is stopped and a final push is
    /// applied before the wait.
    /// </summary>
    IEnumerator explode_f()
    {
        if(constanteMove_s)
        {
	        constanteMove_s.enabled = false;
	        
	        afasta_f(damageValue.getNameStrongCharge_f());
        }


         yield return new WaitForSeconds(secondsToExplode_v);

	   countEnemie_f();
		
        if(centerPoint_v)
        {
            objEffect1 = Instantiate(effectDead_v, centerPoint_v.transform.position, effectDead_v.transform.rotation) as GameObject;
        }else
        {
            objEffect1 = Instantiate(effectDead_v, transform.position, effectDead_v.transform.rotation) as GameObject;
        }
		
	
		// An enemy with calomboDeath skips the second effect while mainData reports the tumor last
		// hit.
		if(GetComponent<calomboDeath>() && mainData.getLastHitTumorDumal_f())
		{
			centerPoint2_v = null;
		}
		
		  if(centerPoint2_v)
        {
            objEffect2 = Instantiate(effectDead2_v, centerPoint2_v.transform.position, effectDead_v.transform.rotation) as GameObject;
			// Only z is overridden, to ZObjEffectDead2_v, so the effect keeps the x and y of
			// centerPoint2_v.
			objEffect2.transform.position = new Vector3(objEffect2.transform.position.x, objEffect2.transform.position.y, ZObjEffectDead2_v);
        }

		if(dropItem_s)
		{
			dropItem_s.drop_f();
		}
		
		if(destroyThis_v)
		{
			// The sound plays at the enemy's x and y but at the main camera's z.
			Vector3 playerPos = transform.position; playerPos.z = Camera.main.transform.position.z;
			
			addAudio.add_f(playerC_s.player_s.getAudioEnemieDead_f(), playerPos);
			
            Destroy(gameObject);
		}
    }
	
    /// <summary>
    /// Spawns hit effect hitNum near tr, at z = -3 with ±0.2 jitter on x and y. The effect is
    /// briefly parented so the 0.1 upward shift is in this object's local space: at a scale of 2,
    /// the world shift is 0.2. It is then unparented and given the prefab's scale. Every call also
    /// runs anDano_f.
    /// </summary>
    public void addHitEffect_f(Vector3 tr, int hitNum)
    {
        tr.z = -3;
        tr.x += Random.Range(-0.2f, 0.2f);
        tr.y += Random.Range(-0.2f, 0.2f);
        GameObject objEffect = Instantiate(hitEffect_v[hitNum], tr, hitEffect_v[hitNum].transform.rotation) as GameObject;
        objEffect.transform.parent = transform;
        Vector3 lc = objEffect.transform.localPosition;
        lc.y += 0.1f;
        objEffect.transform.localPosition = lc;
        objEffect.transform.parent = null;
        objEffect.transform.localScale = hitEffect_v[hitNum].transform.localScale;

        anDano_f();
    }

    /// <summary>
    /// Does nothing without a prefab. The effect needs a child named "an", which is mirrored on x
    /// when the player does not face "di".
    /// </summary>
    public void addHitEffectStrong_f(Vector3 position_v)
    {
        if (!hitEffectStrong_v)
        {
            return;
        }
        GameObject objEffect = Instantiate(hitEffectStrong_v, position_v, playerC_s.transform.rotation) as GameObject;
       

        if (playerC_s.direcao_v != "di" )
        {
            objEffect.transform.Find("an").transform.localScale = new Vector3(objEffect.transform.Find("an").transform.localScale.x * -1, objEffect.transform.Find("an").transform.localScale.y, 1);
        }
    }
	
	    /// <summary>
	    /// The global destroy-all flag from mainData kills every living enemy on its next frame.
	    /// </summary>
	    public void Update()
    {
		
		if(mainData.getDestroyAllEnemies_f() && !morre_v)
		{
			morre_f();
		}
	}
}
