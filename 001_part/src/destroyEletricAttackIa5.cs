/*
 * Removes an attack object after seconds_v, or when destroyObj is called, and can leave a
 * follow-up prefab in its place. The follow-up copies the old object's segueInstantaneo target and
 * its scale, and only when it is spawned is enemieAir_s told that the attack has ended.
 */
using UnityEngine;
using System.Collections;

public class destroyEletricAttackIa5 : MonoBehaviour {
	
	public enemieAir_b enemieAir_s;
	public GameObject  addOnDestroy_v;
	public GameObject objDestroy_v;
	public float seconds_v = 1f;


	// Use this for initialization
	void Start () {
		if(!objDestroy_v){
			objDestroy_v = gameObject;
		}
		// A negative delay turns the timed destroy off; destroyObj must then be called for the
		// object to be removed.
		if(seconds_v < 0){ return; }
		StartCoroutine(destroy_f());
	}

	/// <summary>
	/// Both objDestroy_v and the addOnDestroy_v prefab need a segueInstantaneo component; the spawn
	/// rotation is replaced at once by the one mainGamePlay.rotationLook_f returns for the planeta
	/// transform.
	/// </summary>
	public void destroyObj(){
		if(addOnDestroy_v){
			segueInstantaneo seg = objDestroy_v.gameObject.GetComponent<segueInstantaneo>();
			GameObject instance = Instantiate(addOnDestroy_v,objDestroy_v.transform.localPosition,seg.target_v.rotation)as GameObject;
			Quaternion scaleF = mainGamePlay.rotationLook_f(instance.transform,mainGamePlay.planeta.transform).rotation;
			instance.transform.rotation = scaleF;
			segueInstantaneo seg2 = instance.gameObject.GetComponent<segueInstantaneo>();
			seg2.target_v = seg.target_v;
			// For this prefab only the raio child takes the scale, and the sign of x picks the
			// collider: a negative x enables colliderEs, otherwise colliderDi.
			if(addOnDestroy_v && addOnDestroy_v.name == "raioEnemieAirD"){
				instance.transform.FindChild("raio").transform.localScale = objDestroy_v.transform.localScale;
				if(objDestroy_v.transform.localScale.x < 0){
					instance.transform.FindChild("colliderEs").gameObject.active = true;
					instance.transform.FindChild("colliderDi").gameObject.active = false;
				}else{
					instance.transform.FindChild("colliderEs").gameObject.active = false;
					instance.transform.FindChild("colliderDi").gameObject.active = true;
				}
			}else{
				instance.transform.localScale = objDestroy_v.transform.localScale;
			}

			if(enemieAir_s){
				enemieAir_s.endAttackIA5_f();
			}
		}
		Destroy(objDestroy_v.gameObject);
	}

	private IEnumerator destroy_f () {
		yield return new WaitForSeconds(seconds_v);
		destroyObj();
	}

	public void setEnemieAirScr_f(enemieAir_b evt){
		enemieAir_s = evt;
	}



}
