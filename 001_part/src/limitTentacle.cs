using UnityEngine;
using System.Collections;

#region"CLASS"
/// <summary>
/// Sits on a tentacle's "limit" trigger and reports overlaps with same-tag triggers to its
/// sorteiaPosicao, using a random number to decide which tentacle changes course.
/// </summary>
public class limitTentacle : MonoBehaviour
{
	#region"VARIABLE_SCRIPT"
	/// <summary>
	/// Must be assigned; both trigger callbacks call it without a null check.
	/// </summary>
	public sorteiaPosicao s_s;
	//cada script tem um valor que pe diferente do outro
	//qual objeto gerou sua posicao , assim e possivel calcular quem
	//sera o mais forte 
	public int myNum_v;
	private bool blockChangeDirection_v=false;
	Collider other_a;
	#endregion

	#region"START_UPDATE"
	//----------------------------------------------------
	//espera o tentaculo prosseguir 
	IEnumerator blockChange_f()
	{
	// The flag is set before the wait, so repeated OnTriggerStay calls in the next 5 seconds skip
	// the strength check.
	blockChangeDirection_v=true;
	yield return new WaitForSeconds(5);
	blockChangeDirection_v=false;
	}
	//----------------------------
	// Use this for initialization
	void Start ()
	{
	// Random.Range with ints excludes the upper bound, so 100 is never drawn.
	myNum_v=Random.Range(0,100);
	}

	#endregion

	//-----------------------------------------------
	//se algum tentauclo tocar em outro da mesma classe eles ignoram isso
	void OnTriggerStay(Collider other)
	{
	//verifica de e a mesma tag - não a tag do object! 
	if(other.tag == transform.tag)
		//verifica se eles não são os mesmos
		if(other!=gameObject.collider)
		{
		// Runs on every stay frame, even while the direction change is blocked.
		s_s.setColisao_f(true,other.collider.gameObject);
		other_a=other;
		
	
			
		//se é o mes que gerou esse limite
		if(!blockChangeDirection_v)
		{
			//calcula qual vai ser o mais forte 
			StartCoroutine(blockChange_f());
			// Stays null unless the other collider's object is named "limit", so other same-tag
			// objects never cause a direction change.
			limitTentacle scr_a=null;
			//verifica se tem a classe limit - não é o nome do objqeut
			if(other.name=="limit")	
			{	
				//pega o colisor e verifica se e o mesmo diferente do dono
				scr_a = other.GetComponent<limitTentacle>();
			}
			//e o mesmo!!!
			if(scr_a && scr_a.myNum_v<myNum_v )		
			{
				// Only the tentacle with the higher number changes speed, and only when the other
				// limit's parent has a sorteiaPosicao.
				if(scr_a.transform.parent.GetComponent<sorteiaPosicao>())
				{
					s_s.changeVelPLimit_f();


				}
			}
			//sai do mais forte 
		}
	}

	}
	//-----------------------------------------------
	void OnTriggerExit(Collider evt)
	{
	//compara a tag
	if(evt.tag==transform.tag )	
		{
		// Any same-tag exit clears the collision state, even when other overlaps are still active.
		s_s.setColisao_f(false,evt.collider.gameObject);
		other_a=null;
	}
	}

}
#endregion
