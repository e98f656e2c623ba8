/*
 * Keeps two overlapping objects with the same tag from drawing their meshes interleaved. Each
 * object draws a random number, and while their triggers overlap the one with the larger number
 * pushes its mesh along z past the other's mesh. It also switches off its kickJump2 and a linked
 * object until the two separate, when everything is restored.
 */
using UnityEngine;

public class malhaNaoIntrelassar : MonoBehaviour {
	public GameObject inativeOnIntrelassa_v;
	public GameObject myMalha_v;
	Vector3 defaultZMalha_v;
	float distance_v;
	public float myNum_v;
	public float dislocZMalha_v=1;
	void Awake() {
		defaultZMalha_v=myMalha_v.transform.localPosition;
		randomMyNum_f();
	}

	/// <summary>
	/// Equal numbers would leave neither mesh moved in OnTriggerStay, so a tie on entry draws a new
	/// number.
	/// </summary>
	void OnTriggerEnter(Collider evt) {
		if(  evt.collider.tag==tag
			&& evt.GetComponent<malhaNaoIntrelassar>()
			&& myNum_v==evt.GetComponent<malhaNaoIntrelassar>().myNum_v) {
			randomMyNum_f();
		}
	}
	void OnTriggerStay(Collider evt) {
		if(evt.gameObject.CompareTag(tag)) {
			if(evt.GetComponent<malhaNaoIntrelassar>()) {
				float z=evt.GetComponent<malhaNaoIntrelassar>().myMalha_v.transform.position.z;
				if(myNum_v>evt.GetComponent<malhaNaoIntrelassar>().myNum_v) {
					if(GetComponent<kickJump2>()) {
						GetComponent<kickJump2>().enabled=false;
					}
					if(inativeOnIntrelassa_v) {
						inativeOnIntrelassa_v.gameObject.active=false;
					}
					myMalha_v.transform.localPosition=new Vector3(myMalha_v.transform.localPosition.x,myMalha_v.transform.localPosition.y,z+dislocZMalha_v);
				}
			}
		}
	}
	void OnTriggerExit(Collider evt) {
		myMalha_v.transform.localPosition=defaultZMalha_v;
		if(GetComponent<kickJump2>()) {
			GetComponent<kickJump2>().enabled=true;
		}
		if(inativeOnIntrelassa_v) {
			inativeOnIntrelassa_v.gameObject.active=true;
		}
	}
	void randomMyNum_f() {
		myNum_v=Random.Range(0,100);
	}
}
