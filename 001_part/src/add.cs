/*
 * Spawns objAdd_v either immediately on each enable or once, secondsAdd_v after Start, depending
 * on onEnable_v; addInMyPosition_v replaces the spawn point with this object's current position.
 */
using UnityEngine;
using System.Collections;

public class add : MonoBehaviour {
    public GameObject objAdd_v;
    public float secondsAdd_v;
	public bool addInMyPosition_v;
	public Transform targetScale_v;
	public float influenceScale_v = 2;
    public Vector3 positionAdd_v;
    public bool onEnable_v;
	void OnEnable(){
		if(!onEnable_v)return;
		if (addInMyPosition_v)positionAdd_v = transform.position;
		
        Instantiate(objAdd_v, positionAdd_v, objAdd_v.transform.rotation);
    }
    IEnumerator add_f()
    {
        yield return new WaitForSeconds(secondsAdd_v);
        GameObject objAdd_a = Instantiate(objAdd_v, positionAdd_v, objAdd_v.transform.rotation)as GameObject;
		if(targetScale_v)
			objAdd_a.transform.localScale = targetScale_v.transform.localScale * influenceScale_v;
    }
	void Start(){
		if(onEnable_v)return;
		if (addInMyPosition_v)positionAdd_v = transform.position;
		StartCoroutine("add_f");
	}
}
