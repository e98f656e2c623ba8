/*
 * Consumes a pickup once the Player comes within minDistanceOnCollider_v of target_v. The player
 * must be running or standing, not blocked from getting powers and not super attacking. A cromo
 * tag grants a power, and a lifePoint tag heals one life.
 */
using UnityEngine;
public class powerUp : MonoBehaviour {
	player player_s;
	playerControll playerC_s;
	superAttack    playerSuperAttack_s;

	public Transform target_v;
	public GameObject mp_v;
	
	public float minDistanceOnCollider_v;
	
	void Start () {
		if(!target_v)
		{
			target_v = transform;
		}

		player_s = GameObject.FindWithTag("Player").GetComponent<player>();
		playerSuperAttack_s = player_s.GetComponent<superAttack>();
		playerC_s = player_s.playerC_s;
	}
	
	// Update is called once per frame
	void Update () {
		if(Vector3.Distance(target_v.position,player_s.transform.position) <= minDistanceOnCollider_v)
		{
			if(player_s){
				if(playerC_s.corre_v || playerC_s.parado_v)
				{
					if(!playerC_s.getBlockGetPower_f() && !playerSuperAttack_s.superAttacking_v)
					{
						if(tag == "cromo")
						{
							player_s.getPower_f();
						}
						
						if(tag == "lifePoint")
						{
							// At full life the pickup also spawns ten MP objects around itself
							// before the heal call.
							if(player_s.getLife_f() == player_s.getMaxLife_f())
							{
								addMp_f(10);
							}
							
							player_s.recuperaLife_f(1);
						}

						Destroy(gameObject);
					}
				}
			}
		}
	}

	void addMp_f(int quant_mp)
	{
		for(int i = 0;i < quant_mp;i++){
			float range = 1.5f;
			Vector2 desvio;

			// The x offset falls in -1.5..1.5 and the y offset in -0.75..1.5, so spawns lean
			// upward; z is fixed at -8.
			desvio.x = Random.Range(-range,range);
			desvio.y = Random.Range(-range/2,range);

			Vector3 posInstance = transform.position;
			posInstance.x += desvio.x;
			posInstance.y += desvio.y;
			posInstance.z = -8;

			GameObject mpInstance = Instantiate(mp_v,posInstance, mp_v.transform.rotation) as GameObject;
			mpInstance.GetComponent<mp_pp_seguePlayer>().setMpWaveEnable_f(false);
		}
	}
}
