/*
 * Keeps an air enemy hovering at a set distance from the object tagged planeta. Start either
 * builds a separate myPoint object, with its own rigidbody, gravidadeFloat, bateNoTeto and
 * bateNoChao, and makes it the target of segue_s and the rotation helpers, or uses this object as
 * the point. FixedUpdate compares the point's distance to the planet with alturaFlutua_v and
 * pushes the point down or up. Other scripts adjust height and speed through the setters.
 */
using UnityEngine;

public class universalEnemieAir : MonoBehaviour {
	public	rotationMirror			rotationMirror_s;
	public	mirrorRotation			mirrorRotation_s;
	public	sorteiaPosicaoAirEnemie	sorteiaPosicaoAir_s;
	public	segue					segue_s;
	public	Animator				an_v;
	public	Transform				center_v;
	public	bool					createPoint_v = true;
	public	float					forceRegulaDesce_v;
	public	float					forceRegulaSobe_v;
	public	float					forceRegulaEntradaDesce_v;
	public	float					alturaRay_v;
	public	float					minAltura_v;
	public	float					alturaFlutuaBaixa_v;
	public	float					alturaFlutuaAlta_v;
	public	float					gravidade_v;
	public	float 					vel_v;
	public	float					velDownAir_v = 1;
	public	string					anNameStand_v;

			float					alturaFlutua_v;
			float					velR_v;
			float					distancePlaneta_v;
			Transform				planeta_v;
			enemieBossModfy			minionBoss_s;
			GameObject				myPoint_v;
			int			myNum_v;
			int						direcao_v = -1;
			bateNoTeto				bt;
			bateNoChao				bc;
	void Awake(){
		
		// The hover target starts at the low height.
		alturaFlutua_v = alturaFlutuaBaixa_v;
	}
	public void Start () {
		// Start needs a myNum component on this object and an object tagged planeta in the scene.
		myNum_v = GetComponent<myNum>().getMyNum_f();
		planeta_v = GameObject.FindWithTag("planeta").transform;
		myPoint_f ();
		an_v.Play(anNameStand_v);
		velR_v = vel_v;
		GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeRotation | 
												RigidbodyConstraints.FreezePositionZ;
		sorteiaDirecao_f ();
	}
	void Update(){
		if(!getMyPoint_f())return;
		distancePlaneta_v = Vector3.Distance(getMyPoint_f().transform.position,planeta_v.position);
	}
	void FixedUpdate(){
		if(!enabled)return;
		regulaAltura_f ();
	}
	
	void regulaAltura_f(){		
		float forcef;
		// Until sorteiaPosicaoAir_s reports the entrance done, the distance is measured from this
		// object and the entrance force pulls down; afterwards it is measured from the point, with
		// the normal downward force.
		if(sorteiaPosicaoAir_s.getEntradaFeita_f() && myPoint_v){
			distancePlaneta_v = Vector3.Distance(myPoint_v.transform.position,planeta_v.position);
			forcef = forceRegulaDesce_v;	
		}else{
			distancePlaneta_v = Vector3.Distance(transform.position,planeta_v.position);
			forcef = forceRegulaEntradaDesce_v;			
		}
		
		// Above the hover height the point is pushed down, below it up, along the point's own up
		// axis and scaled by fixedDeltaTime; with no point, nothing is pushed.
		if(distancePlaneta_v > alturaFlutua_v && myPoint_v){
			myPoint_v.rigidbody.AddForce(-myPoint_v.transform.up * (forcef * velDownAir_v)  * Time.fixedDeltaTime);
		}
		if(distancePlaneta_v < alturaFlutua_v && myPoint_v){
			myPoint_v.rigidbody.AddForce(myPoint_v.transform.up * (forceRegulaSobe_v)  * Time.fixedDeltaTime);
		}
	}
	void sorteiaDirecao_f(){
		// The int Range excludes 2, so num is 0 or 1, giving direction -1 or 1 with equal odds.
		int num = Random.Range(0,2);
		if(num == 0) direcao_v = -1;
		else direcao_v = 1;
	}
	public Rigidbody getMyPoint_f(){
		// Returns null when there is no point or it lacks a rigidbody, which Update uses to skip
		// its distance update.
		if(myPoint_v && myPoint_v.GetComponent<Rigidbody>())
			return myPoint_v.GetComponent<Rigidbody>();
		else return null;
	}
	void myPoint_f(){
		if(createPoint_v){
			myPoint_v = new GameObject ("myPoint");
			myPoint_v.transform.position = transform.position;
			segue_s.target_v = myPoint_v.gameObject;
			if(rotationMirror_s)
				rotationMirror_s.target_v = myPoint_v.transform;
			if(mirrorRotation_s)
				mirrorRotation_s.setTarget_f( myPoint_v.transform);	
			
	        Rigidbody rg = myPoint_v.AddComponent<Rigidbody>();
	        rg.constraints = RigidbodyConstraints.FreezeRotation | 
	                        RigidbodyConstraints.FreezePositionZ;
	        rg.useGravity = false;
			gravidadeFloat grv = myPoint_v.AddComponent<gravidadeFloat>();
			grv.altura_v = alturaRay_v;
			grv.velGAir = gravidade_v;
			grv.velGAirR = gravidade_v;
			grv.velGGrounded = gravidade_v;

			// The ceiling and floor helpers are added disabled; enableTetoChaoMyPoint_f switches
			// them on.
			bt = myPoint_v.AddComponent<bateNoTeto>();
			bt.maxDistance_v = 9;
			bt.force = 100000;
			bt.modfyForce_v = 1;
			bt.target_v = myPoint_v.transform;
			bt.rg_v = rg;
			bt.enabled = false;
			bc = myPoint_v.AddComponent<bateNoChao>();
			bc.minDistance_v = 4.5f;
			bc.force = 200000;
			bc.modfyForce_v = 1;
			bc.target_v = myPoint_v.transform;
			bc.rg_v = rg;
			bc.enabled = false;
		}
		else{
			// Without a separate point, the rotation helpers are removed and this object's own
			// rigidbody is used, so it must have one; bt and bc stay null.
			if(rotationMirror_s)
				Destroy(rotationMirror_s);
			if(mirrorRotation_s)
				Destroy(mirrorRotation_s);
			myPoint_v = gameObject;
			Rigidbody rg = myPoint_v.GetComponent<Rigidbody>();
				rg.useGravity = false;
			
			
			gravidadeFloat grv = myPoint_v.AddComponent<gravidadeFloat>();
			grv.altura_v = alturaRay_v;
			grv.velGAir = gravidade_v;
			grv.velGAirR = gravidade_v;
			grv.velGGrounded = gravidade_v;
		}
		
	}
	public void setAlturaFlutua_f(float evt){
		// Sets only the active hover target; setAlturaFlutuaBaixa_f changes the stored low value,
		// not the current target.
		alturaFlutua_v = evt;
	}
	public void setAlturaFlutuaBaixa_f(float evt){
		alturaFlutuaBaixa_v =  evt;
	}
	public void defaultVel_f(){
		// Restores the speed captured from vel_v in Start.
		vel_v = velR_v;
	}
	public void setVel_f(float evt){
		vel_v = evt;
	}
	
	public int getDirection_f(){
		return direcao_v;
	}
	public float getAlturaFlutua_f(){
		return alturaFlutua_v;
	}
	public float getAlturaFlutuaAlta_f(){
		return alturaFlutuaAlta_v;
	}
	public float getAlturaFlutuaBaixa_f(){
		return alturaFlutuaBaixa_v;
	}
	public float getMinAlturaFlutua_f(){
		return minAltura_v;
	}
	public float getDistancePlaneta_f(){
		return distancePlaneta_v;
	}
	public int getMyNum_f(){
		return myNum_v;
	}

	public void enableTetoChaoMyPoint_f(bool evt){
		// The null checks cover the branch where no separate point was created.
		if (bt)
			bt.enabled = evt;
		if (bc)
			bc.enabled = evt;
	}
}
