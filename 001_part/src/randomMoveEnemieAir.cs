/*
 * Drifts an air enemy's point by adding forces to its rigidbody each physics step. Two
 * self-restarting coroutines pick new horizontal and vertical directions at random intervals taken
 * from secondsDirectionX_v and secondsDirectionY_v. Vertical drift is free only while the point's
 * distance to the planet lies between minlocalFlutua_v and maxlocalFlutua_v.
 */
using UnityEngine;
using System.Collections;

public class randomMoveEnemieAir : MonoBehaviour {
	public enemieAir_b enemieAir_s;
	public universalEnemieAir uniEnemieAir_s;
	public float velX_v;
	public float velY_v;
	
	public Vector2 secondsDirectionX_v;
	public Vector2 secondsDirectionY_v;
	
	public float minlocalFlutua_v;
	public float maxlocalFlutua_v;
	
	Transform planeta_v;
	
	int direcaoX_v = 0;
	int direcaoY_v = 0;

	float distanciaPlaneta_v;

	GameObject myPoint_v;

	void Start () {
		if(enemieAir_s){
			myPoint_v = enemieAir_s.getMyPoint_f();
		}
		
		if(uniEnemieAir_s){
			// If both sources are set, uniEnemieAir_s wins.
			myPoint_v = uniEnemieAir_s.getMyPoint_f().gameObject;
		}

		StartCoroutine("changeDirectionX_f");
		StartCoroutine("changeDirectionY_f");
		
		planeta_v = GameObject.FindGameObjectWithTag("planeta").transform;
	}
	
	IEnumerator changeDirectionY_f(){
		yield return new WaitForSeconds(Random.Range(secondsDirectionY_v.x,secondsDirectionY_v.y));
		
		int rnum = 0;
		// Range(-1,2) yields -1, 0 or 1, and only 0 maps to down, so up is picked two times in
		// three.
		rnum = Random.Range(-1,2);
		
		if(rnum==0)
		{
			direcaoY_v = -1;
		}else
		{
			direcaoY_v = 1;
		}
		
		StartCoroutine(changeDirectionY_f());
	}
	IEnumerator changeDirectionX_f(){
		yield return new WaitForSeconds(Random.Range(secondsDirectionX_v.x,secondsDirectionX_v.y));
		
		int rnum = 0;
		rnum = Random.Range(0,2);
		
		if(rnum==0)
		{
			direcaoX_v = -1;
		}else if(rnum==1)
		{
			direcaoX_v = 1;
		}
		
		StartCoroutine(changeDirectionX_f());
	}

	void FixedUpdate () {
		if(myPoint_v==null)
		{
			return;
		}

		Transform myPoint = myPoint_v.transform;

		distanciaPlaneta_v = Vector3.Distance(myPoint.position,planeta_v.position);

		//MOVE
		myPoint.rigidbody.AddForce(transform.right * velX_v * direcaoX_v * Time.fixedDeltaTime);
		if(distanciaPlaneta_v > minlocalFlutua_v && distanciaPlaneta_v < maxlocalFlutua_v)
		{
			myPoint.rigidbody.AddForce(transform.up * velY_v * direcaoY_v * Time.fixedDeltaTime);
		}else
		{
			// Outside the band, force is added only when the current direction points further out,
			// pushing the point back. For example, with min 10, max 15 and distance 17, direction
			// 1 gets a downward push and direction -1 gets none.
			if(direcaoY_v == 1 && distanciaPlaneta_v > maxlocalFlutua_v)
			{
				myPoint.rigidbody.AddForce(transform.up * velY_v * -1 * Time.fixedDeltaTime);
			}
			if(direcaoY_v == -1 && distanciaPlaneta_v < minlocalFlutua_v)
			{
				myPoint.rigidbody.AddForce(transform.up * velY_v * 1 * Time.fixedDeltaTime);
			}
		}
	}
}
