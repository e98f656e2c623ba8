using UnityEngine;

/// <summary>
/// Destroys tagetThis_v, which defaults to this object, when it touches a listed tag or name, or
/// when it gets farther than distanceDestroy_v from the object tagged "planeta".
/// </summary>
public class destroyOnImpact : MonoBehaviour 
{
	// isso aqui eh destroy, mas eh util ate pro deadInfect

	public string[] tagImpact_v;
	public string[] nameImpact_v = new string[]{"drill"};
	public bool collision_v = true;
	public bool destroyOnDistance_v;
	public float distanceDestroy_v = 10f;
	public bool collider_v;
	public bool trigger_v;
	public bool enter_v;
	public bool stay_v;

	public bool inMyRotation_v;
	public bool changeZeffect_v;
	public GameObject effect_v;
	public Transform objEffectPosition_v;
	public GameObject tagetThis_v;
	public float changeZeffectNum_v;//-0.5	

	private Transform planeta_v;
	private float distance_v;

	/// <summary>
	/// A collider with one of these names never destroys this object, even when its tag is in
	/// tagImpact_v.
	/// </summary>
	private string[] ignoreNames_v = new string[]{"gp_a","gp_b","gp_c","gp_d","gp_e","gp_e2","gp_f1","ap_a","ap_b","ap_c","ap_d","ap_e","ap_f1","strong","smash"}; 

	void Start()
	{
		// The scene needs an object tagged "planeta", otherwise reading transform from the null
		// result throws here.
		planeta_v = GameObject.FindWithTag("planeta").transform;

		//aqui, se for na fase do player, força o modo de destruir por distancia
		if(Application.loadedLevelName == "gamePlayNucleo")
		{
			// In this level distance destruction is on whatever the inspector says.
			destroyOnDistance_v = true;
		}

		if(!tagetThis_v) tagetThis_v = gameObject;
	}

	void FixedUpdate()
	{
		//pra destroir os tiros que ficam muito longe
		if(!destroyOnDistance_v) return;

		// With distanceDestroy_v 10, an object 10.5 units from the planet is destroyed on the next
		// physics step.
		if(Vector3.Distance(planeta_v.position,tagetThis_v.transform.position) > distanceDestroy_v)
		{
			addEffect_f();
			Destroy(tagetThis_v);
		}
	}

	void addEffect_f()
	{
		if(effect_v)
		{
			GameObject obj_v;

			if(inMyRotation_v)
			{
				// objEffectPosition_v must be set whenever effect_v is, since the spawn position
				// comes from it.
				obj_v = Instantiate(effect_v,objEffectPosition_v.transform.position,transform.rotation) as GameObject;
			}
			else
			{
				obj_v = Instantiate(effect_v,objEffectPosition_v.transform.position,effect_v.transform.rotation) as GameObject;
			}

			obj_v.transform.rotation = objEffectPosition_v.rotation;

			if(changeZeffect_v)
			{
				Vector3 pos_v = obj_v.transform.position;
				// Only z is replaced, so x and y stay at the spawn point.
				pos_v.z = changeZeffectNum_v;
				obj_v.transform.position = pos_v;
			}
		}

	}

	void OnCollisionStay(Collision evt)
	{
		// Both the message flag (stay or enter) and the contact flag (collision, collider or
		// trigger) must be true to react.
		if(!stay_v) return;

		if(!collision_v) return;

		//ignore newEnranhCollision
		for(int i = 0;i < ignoreNames_v.Length;i++)
		{
			// The ignore list is checked first and skips every later test for this contact.
			if(evt.collider.name == ignoreNames_v[i])//ou seia, nao destroy
			{
				return;
			}
		}

		// The loop does not stop on a match, so a tag listed twice spawns the effect twice.
		for(int i = 0;i < tagImpact_v.Length;i++)
		{
			//isso é o que impede de destruir com a spike do player
			if(evt.collider.tag == tagImpact_v[i] && evt.collider.name != "Spikes")
			{
				addEffect_f();
				Destroy(tagetThis_v);
			}
		}
	}

	void OnColliderStay(Collision evt)
	{
		if(!stay_v) return;

		if(!collider_v) return;

		//ignore newEnranhCollision
		for(int i = 0;i < ignoreNames_v.Length;i++)
		{
			if(evt.collider.name == ignoreNames_v[i])//ou seia, nao destroy
			{
				return;
			}
		}

		for(int i = 0;i < tagImpact_v.Length;i++)
		{
			//isso é o que impede de destruir com a spike do player
			if(evt.collider.tag == tagImpact_v[i] && evt.collider.name != "Spikes")
			{
				addEffect_f();
				Destroy(tagetThis_v);
			}
		}
	}

	void OnTriggerStay(Collider evt)
	{
		if(!stay_v) return;

		if(!trigger_v) return;

		//ignore newEnranhCollision
		for(int i = 0;i < ignoreNames_v.Length;i++)
		{
			if(evt.collider.name == ignoreNames_v[i])//ou seia, nao destroy
			{
				return;
			}
		}

		for(int i = 0;i < tagImpact_v.Length;i++)
		{
			//isso é o que impede de destruir com a spike do player
			if(evt.collider.tag == tagImpact_v[i] && evt.collider.name != "Spikes")
			{
				addEffect_f();
				Destroy(tagetThis_v);
			}
		}
	}

	void OnCollisionEnter(Collision evt)
	{
		if(!enter_v) return;

		if(!collision_v) return;

		//ignore newEnranhCollision
		for(int i = 0;i < ignoreNames_v.Length;i++)
		{
			if(evt.collider.name == ignoreNames_v[i])//ou seia, nao destroy
			{
				return;
			}
		}

		for(int i = 0;i < tagImpact_v.Length;i++)
		{
			//isso é o que impede de destruir com a spike do player
			if(evt.collider.tag == tagImpact_v[i] && evt.collider.name != "Spikes")
			{
				addEffect_f();
				Destroy(tagetThis_v);
			}
		}
	}

	void OnColliderEnter(Collision evt)
	{
		if(!enter_v) return;
		
		if(!collider_v) return;

		//ignore newEnranhCollision
		for(int i = 0;i < ignoreNames_v.Length;i++)
		{
			if(evt.collider.name == ignoreNames_v[i])//ou seia, nao destroy
			{
				return;
			}
		}

		for(int i = 0;i < tagImpact_v.Length;i++)
		{
			//isso é o que impede de destruir com a spike do player
			if(evt.collider.tag == tagImpact_v[i] && evt.collider.name != "Spikes")
			{
				addEffect_f();
				Destroy(tagetThis_v);
			}
		}
	}

	void OnTriggerEnter(Collider evt)
	{
		if(!enter_v) return;
		
		if(!trigger_v) return;

		//ignore newEnranhCollision
		for(int i = 0;i < ignoreNames_v.Length;i++)
		{
			if(evt.collider.name == ignoreNames_v[i])//ou seia, nao destroy
			{
				return;
			}
		}

		// These hits destroy the object even when their tag is not in tagImpact_v, and the return
		// keeps the later loops from spawning a second effect.
		if((evt.collider.tag == damageValue.getTagPerfectHit_f()) ||
		   (evt.collider.name == damageValue.getNameStrongCharge_f()) ||
		  (evt.collider.name == damageValue.getNameSmashPluss_f()+"Di") ||//ignorar hit proprio da hinata
		  (evt.collider.name == damageValue.getNameSmashPluss_f()+"Es")//ignorar hit proprio da hinata
		  )
		{
			addEffect_f();
			Destroy(tagetThis_v);
			return;
		}

		for(int i = 0;i < tagImpact_v.Length;i++)
		{
			//isso é o que impede de destruir com a spike do player
			if(evt.collider.tag == tagImpact_v[i] && evt.collider.name != "Spikes")
			{
				addEffect_f();
				Destroy(tagetThis_v);
			}
		}

		// Names are matched only on trigger enter.
		for(int i = 0;i < nameImpact_v.Length;i++)
		{
			if(evt.collider.name == nameImpact_v[i])
			{
				addEffect_f();
				Destroy(tagetThis_v);
			}
		}
	}
}
