using UnityEngine;

#region"CLASS"
/// <summary>
/// Pushes a flyer back toward the planet when it is farther than myAltura, and away from it while
/// inside a "limitMpPp" trigger.
/// </summary>
public class limitaAltura : MonoBehaviour
{
	#region "VARAIBLES"
	//posicao do planeta
	Vector3 planetaP;
	//velocidade de animacao
	float myVelY;
	bool muitoBaixo_v;
	
	//-----------------------------
	//altura que os objetos voadores devem respeitar
	public float myAltura = 12;

	#endregion

	#region"START_UPDATE"

	//----------------------------
	//start
	void Start ()
	{
		// The mainGamePlay value overrides the inspector default of 12 when that object exists.
		if(GameObject.FindWithTag("mainGamePlay"))
			myAltura=GameObject.FindWithTag("mainGamePlay").GetComponent<mainGamePlay>().alturaMpLimit_v;
		
		planetaP = GameObject.FindWithTag("planeta").transform.position;
		// Matching z keeps the distance and the push in the flyer's own plane.
		planetaP.z=transform.position.z;
		// Always negative, between -0.2 and -0.1, so translating along depLimit moves toward the
		// planet.
		myVelY = Random.Range(-0.1f,-0.2f);
	}
	//------------------------------------------------
	void OnTriggerEnter(Collider evt)
	{
		if(evt.tag=="limitMpPp")
			muitoBaixo_v=true;
	}
	void OnTriggerExit(Collider evt)
	{
		if(evt.tag=="limitMpPp")
			muitoBaixo_v=false;
	}
	//----------------------------
	//update
	void Update()
	{
		// Not normalized, so the push grows with distance: at 20 units out and myVelY -0.15 it is
		// 3 units per second.
		Vector3 depLimit = transform.position - planetaP;

		//pra mim a logica no lateupdate nao faz sentido porque os objetos filhos naceberam a
		//mudanca no pai depois e não antes. na realidade e a mesma coisa de escrever no update.
	
		//verifica se a distancia do planeta e maior que o gap de altura 
	    if(Vector3.Distance(transform.position,planetaP) > myAltura)
		{
			//faz x voltar para cima ou para baixo segundo a altura maxima
			transform.Translate(depLimit*myVelY*Time.deltaTime);

		}

		// The negated speed pushes outward; when both conditions hold the two pushes cancel.
		if(muitoBaixo_v)
			transform.Translate(depLimit*-myVelY*Time.deltaTime);
	}
	#endregion
}
#endregion
