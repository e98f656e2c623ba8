/*
 * While a collider tagged Player enters or stays in this trigger, pushes its rigidbody along this
 * object's right axis by force times 8000 times deltaTime; the Player object must carry a
 * playerControll.
 */
using UnityEngine;

public class boxColliderPunshOnTrigger : MonoBehaviour {
	public float force;
	void OnTriggerEnter(Collider evt){
		if(evt.collider.tag == "Player")
			empurra_f(evt.gameObject.GetComponent<playerControll>());
	}
	void OnTriggerStay(Collider evt){
		if(evt.collider.tag == "Player")
			empurra_f(evt.gameObject.GetComponent<playerControll>());
	}
	void empurra_f(playerControll pc_s){
		pc_s.gameObject.GetComponent<Rigidbody>().AddForce(transform.right * 8000 * force * Time.deltaTime);
	}
}
