/*
 * Shows one description prefab at a time under this object, picked by index from ds_ig or ds_pt;
 * each add first destroys the current description, then places the new instance at the parent's
 * origin with unit scale.
 */
using UnityEngine;

public class descricoes : MonoBehaviour {

	public GameObject[] ds_ig;
	public GameObject[] ds_pt;
	public  GameObject descricao_a;

	void OnEnabled(){
		print(name);
	}

	public void addDescriptionIg_f(int num){

		resetDescription_f();
		descricao_a = Instantiate(ds_ig[num])as GameObject;
		descricao_a.transform.parent = transform;
		descricao_a.transform.localPosition = Vector3.zero;
		descricao_a.transform.localScale = new Vector3(1,1,1);
		descricao_a.transform.localRotation = new Quaternion(0,0,0,0);

	}

	public void addDescriptionPt_f(int num){
		resetDescription_f();
		descricao_a = Instantiate(ds_pt[num])as GameObject;
		descricao_a.transform.parent = transform;
		descricao_a.transform.localPosition = Vector3.zero;
		descricao_a.transform.localScale = new Vector3(1,1,1);
		descricao_a.transform.localRotation = new Quaternion(0,0,0,0);
	}

	public void resetDescription_f(){
		if(descricao_a){
			Destroy(descricao_a.gameObject);
		}

	}
}
