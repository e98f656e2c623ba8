/*
 * Each physics step picks the object tagged "planeta" with the highest z-scale-to-distance score,
 * sets the rigidbody velocity along the line to it, and turns the object so its down axis points
 * at it. A downward raycast of length altura_v sets grounded_v, which chooses velGGrounded or
 * velGAir. While grounded, the velocity points away from the planet. The planet list is read once
 * in Start, so objects tagged later are not included.
 */
using UnityEngine;

public class gravidadeFloat : MonoBehaviour {
	public GameObject[] planetas;
	public GameObject planetaAux,planetaAlvo;

	float forcaGMax,forcaGPlaneta;
	float sensR;
	public float velGAir,velGAirR,velGGrounded;
	float velG; 
	public float altura_v = 1;
	public bool grounded_v;
	
	// Use this for initialization
	void Start () {
		velGAirR = velGAir;
		planetas = GameObject.FindGameObjectsWithTag("planeta");
	}
	
	void FixedUpdate () {
		if (Physics.Raycast (transform.position,-transform.up,altura_v)) {
			sensR = 12;
			velG = velGGrounded;
			grounded_v = true;
		} else {
			sensR = 12;
			velG = velGAir;
			grounded_v = false;
		}
		
		forcaGMax = 0;
		// The running maximum holds the best score so far, so a later planet wins only with a
		// higher score. Example: the first scores 10 and stores 10, so a second scoring 2 does not
		// replace it.
		foreach(GameObject planeta in planetas){
			float dist = Vector3.Distance(transform.position,planeta.transform.position);
			// The score favours big, near planets. Example: scale 4 at distance 2 scores 2, which
			// beats scale 9 at distance 6, which scores 1.5.
			forcaGPlaneta = (planeta.transform.localScale.z)/dist;
			if(forcaGPlaneta > forcaGMax){
				forcaGMax = forcaGPlaneta;
				planetaAlvo = planeta;
			}
		}
		if(!grounded_v){
			// The vector is not normalized, so speed grows with distance. Example: at 10 units
			// with velG 0.5 the speed is 5.
			rigidbody.velocity = (planetaAlvo.transform.position - transform.position) * velG;
		}else{
			rigidbody.velocity = -(planetaAlvo.transform.position - transform.position) * velG;
		}
		
		Quaternion newRotation = Quaternion.FromToRotation(-transform.up, (planetaAlvo.transform.position - transform.position) )* transform.rotation;
		Vector4 diferenca = new Vector4();
		diferenca.x = transform.rotation.x - newRotation.x;
		diferenca.y = transform.rotation.y - newRotation.y;
		diferenca.z = transform.rotation.z - newRotation.z;
		diferenca.w = transform.rotation.w - newRotation.w;
		
		// Each component moves a fraction sensR * deltaTime of the gap toward newRotation. With
		// sensR 12 and a 0.02 s step, that is 24% of the gap per step, so the turn eases in over
		// several steps.
		Quaternion newRot = transform.rotation;
		newRot.x -= (diferenca.x * sensR) * Time.deltaTime; 
		newRot.y -= (diferenca.y * sensR) * Time.deltaTime; 
		newRot.z -= (diferenca.z * sensR) * Time.deltaTime; 
		newRot.w -= (diferenca.w * sensR) * Time.deltaTime; 
		transform.rotation = newRot;
	
	}
}
