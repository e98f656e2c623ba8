/*
 * Drives a shooting enemy's attack: while the player stays detected, detectPlayerStay_f stops the
 * AI, flashes geoPisca_v, then fires a green bubble prefab that matches the AI's direction. The
 * single blockAttack_v flag spaces out attacks, so with the defaults a new shot can start at most
 * every three seconds (1 s wind-up plus 2 s cooldown).
 */
using UnityEngine;
using System.Collections;

public class canhaoEnemieShell : MonoBehaviour {

	public GameObject geoPisca_v;
	public GameObject bolhaVerdeEs_v;
	public GameObject bolhaVerdeDi_v;
	public GameObject startEffectBolha_v;
	public Transform  parentAttack_v;
	GameObject bolhasVerdes_a;
	public Transform pointFire_v;
	public comumIA ia_s;
	bool blockAttack_v;
	public float timeantiAttack_v = 1;
	public float timeBlockAttack_v = 2;
	bool attacking_v;
	piscaColorInstantaneo pisca_a;

	// Use this for initialization
	void Start () {
		
	}

	public bool getAttacking_f(){
		return  attacking_v;
	}
	
	public void detectPlayerOn_f(){
	}
	

	public void detectPlayerOff_f(){
		attacking_v = false;
	}

	public void detectPlayerStay_f(){
		if(blockAttack_v){  return;  }
		if(ia_s.getProtege_f()){ return;}
		ia_s.parado_f();
		// The coroutine sets blockAttack_v before its first yield, so any further stay call in the
		// same frame already returns early.
		StartCoroutine(blockAttack_f());
		attacking_v = true;

	}

	private IEnumerator blockAttack_f(){
		blockAttack_v =true;

		if(!pisca_a){
			pisca_a = geoPisca_v.AddComponent<piscaColorInstantaneo>();
			pisca_a.config_f (new Vector3(100,0,0),6,0,1,1);
		}

		yield return new WaitForSeconds(timeantiAttack_v);
		if(!ia_s.getDirecao_f()){
			bolhasVerdes_a = Instantiate(bolhaVerdeEs_v,pointFire_v.position,transform.rotation) as GameObject;
		}else{
			bolhasVerdes_a =  Instantiate(bolhaVerdeDi_v,pointFire_v.position,transform.rotation) as GameObject;
		}
		if(pisca_a){
			Destroy(pisca_a);
			geoPisca_v.renderer.material.color = Color.white;
		}
		if(parentAttack_v){
			bolhasVerdes_a.transform.parent = parentAttack_v;
		}
		yield return new WaitForSeconds(timeBlockAttack_v);
		blockAttack_v =false;
	}

}
