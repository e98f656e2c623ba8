using UnityEngine;

public class collidersPlayer : MonoBehaviour {

	private playerControll playerC_s;

	// Use this for initialization
	void Start () {
		playerC_s = transform.parent.GetComponent<playerControll>();
	}
	void OnTriggerEnter(Collider evt)
	{
		//pula no inimigo quando estiver no ar
		if(evt.tag == "colliderHeadEnemie")
		{
			// Bounces the player only while airborne, with a jump factor of 0.8.
			if(!playerC_s.grounded_v)playerC_s.salta_f(0.8f);
		}
	}
}
