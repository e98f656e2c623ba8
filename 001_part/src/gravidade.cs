/*
 * Pulls an object toward whichever tagged planet exerts the strongest pull and turns it so its
 * feet, or its head when inverted, point at that planet. Each FixedUpdate first raycasts down to
 * set grounded state, which switches pull strength and turn speed and informs playerControll, then
 * picks the target planet and calls rotacao_f. Start must run first, since it fills the planet
 * list and layer mask.
 */
using UnityEngine;

public class gravidade : MonoBehaviour {


		//FORCA ROTACAO
		private float forcaGMax;
		private float forcaGPlaneta; 
	
		//VELOCIDADE
		private float sensR;

		//GRAVIDADE
		public float RegulaForcaG_v; //REGULAR FORCA PUSH/PULLS
	public float regulaDis_v = 0;
		public float velGAir;
		public float velGAirR;
		public float velGGrounded;
		private float velG;
		public float dis;
		public Transform pointGroundStartRay_v;
	public bool grounded_v; //AUTO s
	public bool groundedPlaneta_v; 
	public int lm; //layer
		public float altura_v = 1;
		public float sensRoffGround_v = 12; //Normal = 12
		public float sensRonGround_v = 12;
		public GameObject[] planetas;
		public GameObject planetaAux;
		public GameObject planetaAlvo;
		public bool disableRotation_v = false;
	public bool triggerOnGrounded_v = false;
	public playerControll playerControll_s;

	public bool rotacaoInstantanea_v = false;

		private RaycastHit hit;
		private Rigidbody rg_v;

	//Inverter gravidades
	public bool invertGravity_v = false;
	public MonoBehaviour scrDestroyOnGrounded_v;
	public Rigidbody rgDestroyOnGrounded_v;
	public string colliderNameGrounded_v;
	public string colliderNameGrounded2_v;
		void Start () {
		// Layer mask used by the downward ground ray.
		lm = 69774848; //Layer PLANETA e PLANETA_AIR e

		// Zero would cancel both the pull force and the planet ranking, so it defaults to 1.
		if(RegulaForcaG_v == 0)RegulaForcaG_v = 1;
		if(GetComponent<Rigidbody>()){ //inimigos e amigos não tem
			rg_v = GetComponent<Rigidbody>();
			// Air pull is scaled by mass so the resulting acceleration is the same for heavy and
			// light bodies; the scaled value is kept in velGAirR.
			velGAir *= rigidbody.mass;
			velG *= rigidbody.mass;
			velGAirR = velGAir;
		}
		// Planets are gathered once here; planets created later are not included.
		planetas = GameObject.FindGameObjectsWithTag("planeta");
		if(!pointGroundStartRay_v)pointGroundStartRay_v = transform;
		}

	public RaycastHit getHitRayGround_f(){
		return hit;
	}
		
		void FixedUpdate () {

		//VERIFICA SE TEM CHAO

				if (Physics.Raycast (pointGroundStartRay_v.position,-transform.up, out hit, altura_v, lm)) {  //ray1

			// An enemy over another enemy, or over anything not tagged planeta or grounded,
			// returns here, skipping planet choice and rotation for that step.
			if(hit.collider.tag == "enemie" && tag == "enemie")return;

			if(hit.collider.tag != "planeta" && hit.collider.tag != "grounded")return;

				if(hit.collider.tag == "planeta"){
					if(scrDestroyOnGrounded_v)Destroy(scrDestroyOnGrounded_v);
					if(rgDestroyOnGrounded_v)Destroy(rgDestroyOnGrounded_v);
				}

					if(hit.collider.tag == "planeta" || hit.collider.tag == "grounded" ||  hit.collider.name == colliderNameGrounded_v || hit.collider.name == colliderNameGrounded2_v){
						groundedPlaneta_v = true;
					sensR = sensRonGround_v;
					velG = velGGrounded; 
					grounded_v = true; 
					}

						if(tag == "Player"){

							if(hit.collider.name == "plataformMove"){	
							
							// On a moving platform the player is pushed along the platform's
							// travel, at half force while attacking.
							if(hit.transform.parent.GetComponent<enemieAir_b>()){
							enemieAir_b e = hit.transform.parent.GetComponent<enemieAir_b>();

								if(e.getCorre_f()){
								Vector3 f = transform.right * e.getVel_f() * e.getDirectionNum_f();
									if(GetComponent<playerControll>().atacando_v)f *= 0.5f;
									rigidbody.AddForce(f * RegulaForcaG_v * Time.deltaTime);
								}
							}
								
						
						}
						GetComponent<playerControll>().onGround_f(hit.collider.tag, hit.collider.name);
					}									
						if(tag == "Player" && hit.collider.tag == "planeta"){
						GetComponent<playerControll>().blockKickJump_v = true;
						}

				Debug.DrawLine(pointGroundStartRay_v.position, hit.point);  //ray1
			}else{
				// Nothing under the ray: switch to air pull and air turn speed and tell the player
				// it left the ground.
				offGrounded_f();
			}
		
		forcaGMax = 0;
		
		foreach(GameObject planet in planetas){
			
			//DISTANCIA
			dis = Vector3.Distance(transform.position,planet.transform.position); 
			
			// Nearer planets score higher: with RegulaForcaG_v 1 and regulaDis_v 0, planets at 5
			// and 10 score 15.2 and 15.1, so the first becomes planetaAlvo. forcaGMax is reset to
			// 0 each step so the choice is remade from scratch.
			forcaGPlaneta = 15+RegulaForcaG_v/getDistanciaPlaneta_f(); //or vectorDis.magnitude == distance

			if(forcaGPlaneta > forcaGMax){
				forcaGMax = forcaGPlaneta;
				planetaAlvo = planet;				
			}			
		}						

		rotacao_f();
		}
		
	void rotacao_f(){
		//DIRECAO
		Vector3 direction = planetaAlvo.transform.position - transform.position;

			if(rg_v){
				// The force grows with distance, since direction is not normalized.
				rigidbody.AddForce(direction * RegulaForcaG_v * velG);
			}
			
			//PARA OS GRIVIDADE INVERTIDOS
			Quaternion q;
			// q turns the object so its -up axis lines up with direction, putting its feet toward
			// the planet.
			if(!invertGravity_v)q = Quaternion.FromToRotation(-transform.up,direction) * transform.rotation;
			else q = Quaternion.FromToRotation(transform.up,direction) * transform.rotation;

			Vector4 vRot = new Vector4();

		

			if(rotacaoInstantanea_v){
				if(!disableRotation_v)transform.rotation = q;
				return;
			}

			vRot.x = transform.rotation.x-q.x;
			vRot.y = transform.rotation.y-q.y;
			vRot.z = transform.rotation.z-q.z;
			vRot.w = transform.rotation.w-q.w;

			Quaternion qq = transform.rotation;
		
			// Each component moves a fraction sensR*deltaTime of the way toward q: sensR 12 with a
			// 0.02 s step closes 24% of the gap.
			qq.x -=  vRot.x*sensR*Time.deltaTime;
			qq.y -=  vRot.y*sensR*Time.deltaTime;
			qq.z -=  vRot.z*sensR*Time.deltaTime;
			qq.w -=  vRot.w*sensR*Time.deltaTime;

		if(!disableRotation_v)transform.rotation = qq;						
	}
		
		
	
	//VERIFICA SE TEM CHAO
	void offGrounded_f(){
		sensR = sensRoffGround_v;
		velG = velGAir;
		grounded_v = false;
		groundedPlaneta_v = false;

		if(playerControll_s){
			playerControll_s.offGround_f();
		}
	}
	
	
	/// <summary>
	/// Adding regulaDis_v shifts every planet's ranking distance by the same amount.
	/// </summary>
	public float getDistanciaPlaneta_f(){
		return dis + regulaDis_v;
	}
}
