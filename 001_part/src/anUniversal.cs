/*
 * Receives animation events for an enemy and forwards them to its levaHit2 script. It also adjusts
 * that enemy's gravity and spawns attack bubble prefabs at set target points.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class anUniversal : MonoBehaviour {

    public levaHit2 levaHit2_s;
    public GameObject atackBolhas_v;
    public GameObject atackBolhasEs_v;
    public Transform atackTargetPosition_v;
    public Transform atackTargetPositionEs_v;
    public Transform atackTargetRotation_v;
    public comumIA comumIA_s;

    public void endAnimate () {
        levaHit2_s.endDanoEvent_f();
    }
    
    public void explode () {
        levaHit2_s.explodeEvent_f();
    }
    
    public void setGravity (float gr) {
        levaHit2_s.targetThis_v.gameObject.rigidbody.velocity = Vector3.zero;
        levaHit2_s.gravidade_s.velGAir = gr;
    }

	public void backDanoStrong () {
		StartCoroutine(backDanoStrongYIELD());
	}

	public void stand () {
		levaHit2_s.levaDano_v = false;
	}
	
	/// <summary>
	/// Waiting zero seconds still defers the change to a later frame. Gravity then becomes 30% of
	/// velGAirR, so 2 becomes 0.6.
	/// </summary>
	private IEnumerator backDanoStrongYIELD (){ 
		yield return new WaitForSeconds(0f);
		levaHit2_s.gameObject.GetComponent<gravidade>().velGAir = levaHit2_s.gameObject.GetComponent<gravidade>().velGAirR * 0.3f;
	}

    public IEnumerator atack (float timer) {
        // Position is read before the wait and rotation after it, so the bubble spawns where the
        // target point was at call time.
        Vector3 position_v = atackTargetPosition_v.position;
        yield return new WaitForSeconds(timer);
        GameObject atackBolhas_a = (GameObject) Instantiate(atackBolhas_v, position_v, atackTargetPosition_v.rotation);
    }

    public void destroyLevaHit2_f () {
    }

    public void atackDirection () {
        Vector3 p_v = atackTargetPosition_v.position;
        Vector3 pEs_v = atackTargetPositionEs_v.position;
        GameObject atackBolhas_a;
        // True spawns atackBolhas_v at atackTargetPosition_v, and false spawns atackBolhasEs_v at
        // atackTargetPositionEs_v. Both use the rotation of atackTargetRotation_v.
        if (comumIA_s.getDirecao_f()) { 
            atackBolhas_a = (GameObject) Instantiate(atackBolhas_v, p_v, atackTargetRotation_v.rotation);
        } else {
            atackBolhas_a = (GameObject) Instantiate(atackBolhasEs_v, pEs_v, atackTargetRotation_v.rotation);
        }
    }

}
