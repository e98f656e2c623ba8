/*
 * Each frame casts rays along transform.right and its opposite from trInitialPosition, up to
 * minDistance_v. A hit on the player-tagged collider calls empurraPlayer, and a close hit also
 * pushes the player's Rigidbody away. Hits on layer 14 or on ignoreObj_v are skipped, and so is
 * every frame while the player is on ignoreLayer_v (a negative value turns that check off).
 */
using UnityEngine;

public class pushOnCollider : MonoBehaviour {
	public Transform trInitialPosition;
	public GameObject ignoreObj_v;
	private playerControll playerC_s;
	public string tagPlayer_v;
	public float minDistance_v;
	public int ignoreLayer_v = 12;
	public enemie_a enemie_s;

	void Awake(){
		// By default the rays ignore this object's own collider and start from its own position.
		if(!ignoreObj_v){
			ignoreObj_v = gameObject;
		}

		if(!trInitialPosition){
			trInitialPosition = transform;
		}
	}

	void Start () {
		playerC_s = GameObject.FindWithTag(tagPlayer_v).GetComponent<playerControll>();
	}

	void Update () {
		if(!playerC_s || !enabled){
			return;
		}

		if(ignoreLayer_v >= 0 && playerC_s.gameObject.layer == ignoreLayer_v){
			return;
		}

		RaycastHit ray;
		if(Physics.Raycast(trInitialPosition.position,transform.right,out ray,minDistance_v)){
			if(ray.collider.gameObject.layer != 14 && ray.collider.gameObject != ignoreObj_v.gameObject){
					if(ray.collider.tag == tagPlayer_v){
						empurraPlayer("di");
						// The push only applies inside 80% of the range: minDistance_v 2 gives
						// 1.6. The force of 8000 is scaled by Time.deltaTime.
						if(ray.distance < minDistance_v*0.8f){
							playerC_s.gameObject.GetComponent<Rigidbody>().AddForce(transform.right * 8000 * Time.deltaTime);
						}
					}
					Debug.DrawLine(trInitialPosition.position,ray.point);
				}
		}

		RaycastHit ray2;
		if(Physics.Raycast(trInitialPosition.position,-transform.right,out ray2,minDistance_v)){
			if(ray2.collider.gameObject.layer != 14 && ray2.collider.gameObject != ignoreObj_v.gameObject){
					
					if(ray2.collider.tag == tagPlayer_v){
						empurraPlayer("es");
						if(ray2.distance < minDistance_v*0.8f){
							playerC_s.gameObject.GetComponent<Rigidbody>().AddForce(-(transform.right * 8000 * Time.deltaTime));
						}
					}
					Debug.DrawLine(trInitialPosition.position,ray2.point);
				}
		}
	}

	private void empurraPlayer(string direcao){
		if(enemie_s){
			enemie_s.corre_v = false;
		}
		// A push is flagged only when ipn's sign points into the hit side: the right ray with ipn
		// below 0, or the left ray with ipn above 0. Only the right case zeroes ipn.
		if(direcao == "di" && playerC_s.ipn < 0){
			playerC_s.empurrado_v = true;
			playerC_s.ipn = 0;
		}
		if(direcao == "es" && playerC_s.ipn > 0){
			playerC_s.empurrado_v = true;
		}
	}
}
