using UnityEngine;

/// <summary>
/// Turns on levaHit2 collision only while a ray in the facing direction reaches a player, hit,
/// missile or "startTornado" within minDistance_v.
/// </summary>
public class disableColliderOfRay : MonoBehaviour
{
	public float minDistance_v;
	public comumIA ia_s;
	public levaHit2 levaHit_s;
	public GameObject initial_v;

	public float zRotationForDirection_v;

	private bool faceRigth;//meninas

	void Start () 
	{
		if(!initial_v) initial_v = gameObject;
	}

	void Update () 
	{
		//obtem a direçao
		faceRigth = ia_s.getDirecao_f();
		
		RaycastHit hit_v;
		
		//se olhar pra direita
		if(faceRigth)
		{
			//muda a rotaçao z da spike, pois muda so a direçao que vai olhar
			if(zRotationForDirection_v != 0)
			{
				if(transform.localEulerAngles.z != zRotationForDirection_v)
				{
					// Facing left uses the negated angle, so 30 here becomes -30 there.
					transform.localEulerAngles = new Vector3(0,0,zRotationForDirection_v);
				}
			}
			
			//aqui pra direita
			if(Physics.Raycast(initial_v.transform.position,transform.right,out hit_v,minDistance_v))
			{
				Debug.DrawLine(initial_v.transform.position,hit_v.point);

				//so desligou o damagereal por causa do hinataCut, ela ta na escala 2, importando o newEnemiDan, ela esta desligando
				if(hit_v.collider.tag == "Player" || 
					hit_v.collider.tag == "hit" || 
					hit_v.collider.tag == damageValue.getNameMissel_f() ||
					hit_v.collider.name == "startTornado")
				{
					// Facing right, a hit on any other collider keeps the last setting.
					levaHit_s.setIgnoreCollision_f(false);
					Debug.DrawLine(initial_v.transform.position,hit_v.point);
				}
			}
			else
			{
				// Nothing within minDistance_v means collisions are ignored.
				levaHit_s.setIgnoreCollision_f(true);
			}
		}
		else//se olhar pra esquerda
		{
			//muda a rotaçao z da spike, pois muda so a direçao que vai olhar
			if(zRotationForDirection_v != 0)
			{
				if(transform.localEulerAngles.z != zRotationForDirection_v*-1)
				{
					transform.localEulerAngles = new Vector3(0,0,zRotationForDirection_v*-1);
				}
			}

			if(Physics.Raycast(initial_v.transform.position,transform.right*-1,out hit_v,minDistance_v))
			{
				if(hit_v.collider.tag == "Player" || 
					hit_v.collider.tag == "hit" || 
					hit_v.collider.tag == damageValue.getNameMissel_f() ||
					hit_v.collider.name == "startTornado")
				{
					levaHit_s.setIgnoreCollision_f(false);
					Debug.DrawLine(transform.position,hit_v.point);
				}
				else
				{
					levaHit_s.setIgnoreCollision_f(true);
				}
			}
			else
			{
				levaHit_s.setIgnoreCollision_f(true);
			}
		}
	}

}
