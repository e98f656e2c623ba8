/*
 * Runs an airborne enemy in one of two modes, chosen by bombyIA_v. In the charge mode, detect_f
 * starts startAttack_f, which shows spikes and aims at a snapshot of the player's position.
 * FixedUpdate then pushes the enemy's rigidbody along transform.up until it hits the ceiling or
 * floor or takes damage, after which cancelAttack_f adds a two-second recovery. In the chase mode,
 * lookPlayer turns transform.right toward the player, and FixedUpdate pushes along it while the
 * player is farther than minDistancePersegueBomby_v. Inside minDistancePiscaBomby_v the enemy
 * flashes and schedules its explosion. The flags percebido_v and recuperandoDoAtque_v and the
 * field pointInvestida_v gate new detections.
 */
using UnityEngine;
using System.Collections;

public class iaRoundy : MonoBehaviour {

	public bool bombyIA_v;

	public float minDistancePersegueBomby_v;

	public float minDistancePiscaBomby_v;

	public  universalEnemieAir uniEnemieAir_s;

	public  levaHitAir       levaHit_s;

	public  levaHit          hitImmune_s;

	public  mirrorRotation   mirrorRotation_s;

	public  lookPlayer       lookPlayer_s;

	public  randomMoveEnemieAir randomMove_s;

	public  kickJump2 kickJump_s;
  
  public  float forceRebimbaTerra_v;

	public float accInvestida_v;

	public Vector3 velRotateMin_v;

	public Vector3 velRotateMax_v;

	public Vector2 secondsChangeRotation_v;

	public Transform targetRotate_v;

	public Transform kickJump_v;

	public GameObject espinhos_v;

	public GameObject colliderEspinhos_v;

	/// <summary>
	/// A working copy of accInvestida_v, reset at the start of each charge.
	/// </summary>
	private float accIvestidaR_v;

	private Vector3 velRotate_v;

	private Transform  planeta_v;

	private bool       investida_v;

	private Rigidbody  myPoint_v;

	private  bateNoTeto bateNoTeto_s;

	private  bateNoChao bateNoChao_s;

	public GameObject[] geoMetria_v;

	private bool blockSegue_v;

	private bool piscando_v;

	private float dis;

	private Transform pl_v;

	private GameObject pointInvestida_v;
 
 	private bool percebido_v;

 	private bool recuperandoDoAtque_v;

	void Start(){
		this.accIvestidaR_v = this.accInvestida_v;
		                 this.StartCoroutine("changeRotate_f");
	                		  this.planeta_v = GameObject.FindGameObjectWithTag("planeta").transform;
     // myPoint_v is the rigidbody that receives forces. bateNoTeto and bateNoChao must sit on the
     // same object or the Update checks throw.
     this.myPoint_v      = this.uniEnemieAir_s.getMyPoint_f();
     this.bateNoTeto_s   = this.myPoint_v.GetComponent<bateNoTeto>();
     this.bateNoChao_s   = this.myPoint_v.GetComponent<bateNoChao>();
     this.transform.rotation = new Quaternion(0,0,0,0);
	}

private void pisca_f(){
  for(int i=0; i<this.geoMetria_v.Length; i++){
    // A flash component is added only when missing, so calling this again does not stack
    // components.
    if(!this.geoMetria_v[i].GetComponent<piscaColorInstantaneo>()){
      this.geoMetria_v[i].AddComponent<piscaColorInstantaneo>().config_f(new Vector3(100,0,0),13,0,3,2);
      this.geoMetria_v[i].GetComponent<piscaColorInstantaneo>().shaderChange_v = true;
    }
  }

  // Hands the explosion off to levaHit_s. The piscando_v gate in UpdateRoundyB_f means this runs
  // once.
  this.levaHit_s.morreExplodeInTimeR_f(3.2f);

}

/// <summary>
/// While blockSegue_v is true, FixedUpdate applies no force at all, for evt seconds.
/// </summary>
private IEnumerator blockSegue_f(float evt){
    this.blockSegue_v = true;
    yield return new WaitForSeconds(evt);
    this.blockSegue_v = false;
}

void OnCollisionEnter(Collision evt){
}

    private IEnumerator changeRotate_f(){
         // Each axis is drawn uniformly between its min and max components.
         this.velRotate_v.z = Random.Range(this.velRotateMin_v.z,this.velRotateMax_v.z);
         this.velRotate_v.y = Random.Range(this.velRotateMin_v.y,this.velRotateMax_v.y);
         this.velRotate_v.x = Random.Range(this.velRotateMin_v.x,this.velRotateMax_v.x);
       
         yield return new WaitForSeconds(Random.Range(secondsChangeRotation_v.x,secondsChangeRotation_v.y));
         // Starts a fresh copy of itself after a random wait between secondsChangeRotation_v.x and
         // .y, so the spin is re-rolled for as long as the object lives.
         this.StartCoroutine(this.changeRotate_f());
    }

    private float getDistancePlaneta_f(){
      float dis = 0;
      // Returns 0 when the enemy component or the rigidbody point is missing.
      if(this.uniEnemieAir_s && this.myPoint_v){ 
        dis = Vector3.Distance(myPoint_v.transform.position,planeta_v.position);
      }
      return dis;
    }

    void Update () {

    if(!this.bombyIA_v){
      this.UpdateRoundyS_f();
    }else{
      this.UpdateRoundyB_f();
    }

}
  private void UpdateRoundyB_f(){

  // While being hit, the chase pauses for 0.5 s and is renewed whenever the previous pause has
  // ended. The rotation and distance checks are skipped.
  if(levaHit_s.getLevaDano_f()){ //vai ser parado?
     if(!this.blockSegue_v){
        
        this.StopCoroutine("blockSegue_f");
        this.StartCoroutine("blockSegue_f",0.5f);
    }
     return;
  }

  //Rego de rotação

  this.targetRotate_v.transform.Rotate (this.velRotate_v * Time.deltaTime);
 
 
  if(pl_v){
      // dis is cached here for FixedUpdate, which compares it against the chase distance.
      this.dis = Vector3.Distance(this.pl_v.transform.position,myPoint_v.transform.position);

      // This class never clears piscando_v, so the flash and explosion start only once.
      if(dis <= this.minDistancePiscaBomby_v && !this.piscando_v){
        this.piscando_v = true;
        pisca_f();
      }
  }

  
  // A ceiling or floor contact during a charge pauses all forces for 0.2 s.
  if(this.bateNoTeto_s.getBateuTeto_f() || bateNoChao_s.getBateuChao_f() ){ //ao colidir, para investida
             if(this.investida_v){
             this.StopCoroutine("blockSegue_f");
             this.StartCoroutine("blockSegue_f",0.2f);

             
            }
      
       
  }
  
}

private void UpdateRoundyS_f(){

  //Rego de rotação

  if(!this.investida_v){
  this.targetRotate_v.transform.Rotate (this.velRotate_v * Time.deltaTime);
}

  // This runs on every damaged frame, which restarts cancelAttack_f each time. The two-second
  // recovery therefore counts from the last damaged frame.
  if(this.levaHit_s.getLevaDano_f()) { //cancela investida

    this.myPoint_v.rigidbody.velocity = Vector3.zero;
    this.StopCoroutine("cancelAttack_f");
    this.StopCoroutine("startAttack");
    this.StartCoroutine("cancelAttack_f");
  }

  // Clearing investida_v stops the charge force from the next FixedUpdate. Momentum already gained
  // remains.
  if(this.bateNoTeto_s.getBateuTeto_f() || bateNoChao_s.getBateuChao_f() ){ //ao colidir, para investida
             if(this.investida_v){
             this.investida_v = false;
            }
  }
}

void FixedUpdate(){
  if(this.blockSegue_v){

      
       return;
     }
  if(this.investida_v && !this.bombyIA_v){
      // The force is scaled by the fixed step. For example, 5000 * 0.02 gives 100 per physics
      // step.
      this.myPoint_v.rigidbody.AddForce(this.transform.up * this.accIvestidaR_v * Time.fixedDeltaTime);
  }

  if(this.pl_v && this.bombyIA_v){
    // Inside the chase distance no force is added, but the rigidbody keeps whatever velocity it
    // already has.
    if(this.dis > this.minDistancePersegueBomby_v){
    this.myPoint_v.rigidbody.AddForce(this.transform.right * this.accIvestidaR_v * Time.fixedDeltaTime);
    }

  }

 
}

public GameObject getColliderEspinhos_f(){
  return this.colliderEspinhos_v;
}

    private IEnumerator lookPlayer_f(){
      this.GetComponent<lookPlayer>().setTarget_f(this.pl_v);
      this.GetComponent<lookPlayer>().sensR = 10;
      this.GetComponent<lookPlayer>().enabled = true;

      yield return new WaitForSeconds(0.5f);

     
      this.GetComponent<lookPlayer>().enabled = false;

    }

   public  void detect_f(Transform evt){
      
      // Detection is ignored while recovering, while a charge point exists, or while already
      // engaged.
      if(this.recuperandoDoAtque_v){

        return;
      }
      if(this.pointInvestida_v){
        return;
      }
       if(this.percebido_v){
        return;
      }
     
      // Random wandering is switched off while being hit and back on otherwise.
      if(this.levaHit_s.getLevaDano_f()){
        this.randomMove_s.enabled = false;
      }else{
        this.randomMove_s.enabled = true;
      }
      
      // A null target changes nothing, so pl_v keeps the last player seen.
      if(evt != null){
        this.pl_v = evt; 
        if(!this.bombyIA_v){
          this.StartCoroutine("startAttack_f");
        }else{
          // The chase mode never sets percebido_v, so each new detection re-applies the chase
          // settings.
          this.startPersegue_f();
        }
        
      }else{
        
      }
    }

    private void createPoint_f(){
        
        // Any earlier point is destroyed, so only one aim point exists at a time.
        if(this.pointInvestida_v){
          Destroy(this.pointInvestida_v.gameObject);
        }
        
        GameObject p = new GameObject("pointInvestida");
        // Records the player's position at this instant. The point does not follow the player
        // afterward.
        p.transform.position = this.pl_v.transform.position;
        this.pointInvestida_v = p;
    }

    /// <summary>
    /// Timeline: at 0 s the spikes appear. At 0.5 s the enemy aims at the snapshot point and
    /// recovery starts. At 1.0 s the charge begins and the point is destroyed. At 2.0 s the spikes
    /// retract and cancelAttack_f runs, so recovery ends around 4.0 s.
    /// </summary>
    private IEnumerator startAttack_f(){
      this.percebido_v = true;
      this.activeEspinhos_f(true);
      yield return new WaitForSeconds(0.5f);
      this.createPoint_f();
      this.lookPlayer_s.setTarget_f(this.pointInvestida_v.transform);
      this.lookPlayer_s.sensR = 10;
      this.lookPlayer_s.enabled = true;
      this.mirrorRotation_s.enabled = false;
      this.recuperandoDoAtque_v = true;
       yield return new WaitForSeconds(0.5f);
      this.accIvestidaR_v = this.accInvestida_v;
      this.investida_v = true;
      this.lookPlayer_s.enabled = false;
      // Destroying the point makes pointInvestida_v test false, which releases that gate in
      // detect_f.
      Destroy(this.pointInvestida_v);
      
      

      yield return new WaitForSeconds(1);
      this.activeEspinhos_f(false);
      this.StopCoroutine("cancelAttack_f");
      this.StartCoroutine("cancelAttack_f");
      
      
    }

   private void startPersegue_f(){
    
      this.lookPlayer_s.setTarget_f(this.pl_v.transform);
      this.lookPlayer_s.sensR = 10;
      this.lookPlayer_s.enabled = true;
      this.lookPlayer_s.transformRigth_v = true;
      this.lookPlayer_s.transformUp_v = false;
      this.mirrorRotation_s.enabled = false;
   }

   private void endPersegue_f(){
    
      this.mirrorRotation_s.enabled = true;
      this.lookPlayer_s.enabled = false;
   }

    private IEnumerator cancelAttack_f(){
      this.percebido_v = false;
      // Stops any charge sequence still running and hands aiming back to mirrorRotation.
      this.StopCoroutine("startAttack_f");
      this.investida_v = false;
      this.mirrorRotation_s.enabled = true;
      if(this.pointInvestida_v){
          Destroy(this.pointInvestida_v);
        }
        
      yield return new WaitForSeconds(2);
      this.recuperandoDoAtque_v = false;
    }

    /// <summary>
    /// The spikes and their collider toggle together, and levaHit_s and kickJump_s are turned off
    /// whenever the spikes are out.
    /// </summary>
    private void activeEspinhos_f(bool evt){
      this.espinhos_v.active = evt;
      this.colliderEspinhos_v.active = evt;
      this.levaHit_s.enabled = !evt;
      this.kickJump_s.enabled = !evt;
    }
}
