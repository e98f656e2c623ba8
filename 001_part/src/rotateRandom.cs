/*
 * Alternates random spin and rest phases, starting with a spin; girando_f flips girando_v and then
 * waits a random time. Update moves atualVel_v toward vel_v by acc_v per second while spinning,
 * and back toward zero while resting. dir_v is randomized per spin when randomDirection_v is set,
 * and it reverses only the z rotation.
 */
using UnityEngine;
using System.Collections;

public class rotateRandom : MonoBehaviour {
	public Vector3 vel_v;
	public Vector3 acc_v;

	public Vector2 secondsParadoR_v;
	public Vector2 secondsGirandoR_v;

	public bool randomDirection_v;

	private Vector3 atualVel_v;

	private float secondsParado_v;
	private float secondsGirando_v;

	private bool  girando_v;
	private int   dir_v = 1;

	void Start () {
		StartCoroutine(girando_f());
	}
	
	private float randomGirando_f()
	{
		// The float Range uses y+1, so secondsGirandoR_v (2,4) gives 2 to 5 seconds.
		secondsGirando_v = Random.Range(secondsGirandoR_v.x, secondsGirandoR_v.y+1);
		return secondsGirando_v;
	}
	private float randomParado_f()
	{
		secondsParado_v = Random.Range(secondsParadoR_v.x, secondsParadoR_v.y+1);
		return secondsParado_v;
	}
	private void randomDirection_f()
	{
		if(Random.Range(0,2) == 0)
		{
			dir_v = -1;
		}else{
			dir_v = 1;
		}
	}

	IEnumerator girando_f()
	{
		float seconds = 0;

		if(!girando_v)
		{
			if(randomDirection_v){ randomDirection_f(); }

			seconds = randomGirando_f();
			girando_v = true;
		}else{
			seconds = randomParado_f();
			girando_v = false;
		}

		yield return new WaitForSeconds( seconds );
		StartCoroutine(girando_f());
	}

	void Update () {
		if(girando_v)
		{
			// Each axis steps only while it is below its target, so it can end up one step past
			// vel_v, or past zero when slowing.
			if(atualVel_v.x < vel_v.x)
			{
				atualVel_v.x += acc_v.x * Time.deltaTime;
			}
			if(atualVel_v.y < vel_v.y)
			{
				atualVel_v.y += acc_v.y * Time.deltaTime;
			}
			if(atualVel_v.z < vel_v.z)
			{
				atualVel_v.z += acc_v.z * Time.deltaTime;
			}
		}else{
			if(atualVel_v.x > 0)
			{
				atualVel_v.x -= acc_v.x * Time.deltaTime;
			}
			if(atualVel_v.y > 0)
			{
				atualVel_v.y -= acc_v.y * Time.deltaTime;
			}
			if(atualVel_v.z > 0)
			{
				atualVel_v.z -= acc_v.z * Time.deltaTime;
			}
		}

		transform.Rotate(atualVel_v.x * Time.deltaTime,atualVel_v.y * Time.deltaTime,(atualVel_v.z * dir_v) * Time.deltaTime);
	}
}
