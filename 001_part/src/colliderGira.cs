/*
 * While the player stays in this trigger, replaces its velocity with a push along this object's up
 * and right axes from force_v. It can also set the player's imovel_v flag.
 */
using UnityEngine;

public class colliderGira : MonoBehaviour {

	public Vector2 force_v;
	public bool imovel_v;
	void OnTriggerStay(Collider evt)
	{
		if(evt.tag == "Player")
		{
			evt.gameObject.rigidbody.velocity = Vector3.zero;
			evt.gameObject.rigidbody.AddForce(transform.up*force_v.y*Time.deltaTime);
			evt.gameObject.rigidbody.AddForce(transform.right*force_v.x*Time.deltaTime);
			if(imovel_v)evt.GetComponent<playerControll>().imovel_v = imovel_v;
		}
	}
}
