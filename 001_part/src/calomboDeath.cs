using UnityEngine;

public class calomboDeath : MonoBehaviour {

	public mainNucleo n_s; 
	/// <summary>
	/// Runs on every disable, including scene unload, and needs a Player-tagged object with a
	/// "gr/an" child carrying anSuperAttack.
	/// </summary>
	void OnDisable () 
	{
		//pega o script da bomba e executa
		if(n_s)n_s.destroyCalombo_f();

		GameObject.FindWithTag("Player").transform.Find("gr/an").GetComponent<anSuperAttack>().addSuperSmashAttack_f();
	}
}
