/*
 * Spawns an air enemy's bubble projectiles and relays its animation events to the enemieAir_b and
 * levaHitAir scripts. shotAngle fires one aimed bubble. startBolhasFreneticas_f and
 * stopBolhasFreneticas_f run and halt a coroutine that sprays bubbles until it is stopped. Each
 * bubble gets an addForceAngule push and a changeGravityInTime that raises its gravity after a
 * delay, and both are configured before start_f is called.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;

public class anEnemieAir_b : MonoBehaviour {

    public levaHitAir levaHitAir_s;
    public enemieAir_b enemie_s;
    public GameObject bolhaEffect_v;
    public GameObject bolha_v;
    public Transform positionRangeBolhas_v;

    public Vector2 randomRangeBohlasFreneticasX_v = new Vector2(-0.2f,0.2f);
    public Vector2 randomRangeBohlasFreneticasY_v = new Vector2(0.2f,0.5f);

    // Use this for initialization
    void Start () {
    
    }
    
    private void countDroppyBShot () {
        enemie_s.countDroppyBShot_f();
    }

    /// <summary>
    /// Gravity starts low, and changeGravityInTime raises it to 1 later. Within 6.5 units of the
    /// target it is 0.3 for 1.4 s, while droppyB2 keeps the prefab value. Farther away it is 0.1
    /// for 3.1 s, or 0.3 for droppyB2. The effect is mirrored on Y and placed at z=1.
    /// </summary>
    void shotAngle()
    {
        float force = 20000f;
        Vector3 position = transform.position;
        position.z = 0f;
        GameObject bolha_a = (GameObject)Instantiate(bolha_v, position, enemie_s.targetRotation_v.transform.rotation);
        GameObject bolhaEffect_a = (GameObject) Instantiate(bolhaEffect_v, transform.position, bolha_a.transform.rotation);
        addForceAngule fa = bolha_a.AddComponent<addForceAngule>();
        Vector3 scale_a = bolhaEffect_a.transform.localScale;
        scale_a.y = scale_a.y * -1f;
        bolhaEffect_a.transform.localScale  = scale_a;
        bolhaEffect_a.transform.position = new Vector3(bolhaEffect_a.transform.position.x,bolhaEffect_a.transform.position.y,1f);
        if (!enemie_s.droppyB2_v)
        {
            bolha_a.GetComponent<gravidade>().velGAir = 0.3f;
        }
        changeGravityInTime change = bolha_a.AddComponent<changeGravityInTime>();
        change.time_v = 1.4f;
        change.velGAir_v = 1f;
        fa.baixo_v = true;
        if (enemie_s.getTargetDetected_f() && Vector3.Distance(enemie_s.getTargetDetected_f().transform.position, transform.position) > 6.5f)
        {
            change.time_v = 3.1f;
            bolha_a.GetComponent<gravidade>().velGAir = 0.1f;
            if (enemie_s.droppyB2_v) {
                bolha_a.GetComponent<gravidade>().velGAir = 0.3f;
            }
        }
        fa.forceY = force;
        // Called last so the timer reads the time_v and velGAir_v values set above.
        change.start_f();
    }

    public void startBolhasFreneticas_f()
    {
        // Started by name so that StopCoroutine with the same name can stop it.
        StartCoroutine("addBolhaVerde_f");
    }

    public void stopBolhasFreneticas_f()
    {
        StopCoroutine("addBolhaVerde_f");
        if (enemie_s.GetComponent<enemieBossModfy>())
        {
            endGirando_f();
        }
    }
	
    /// <summary>
    /// Every 0.18 s this spawns a bubble offset from positionRangeBolhas_v in this object's local
    /// space, by default -0.2 to 0.2 on X and 0.2 to 0.5 on Y.
    /// </summary>
    public IEnumerator addBolhaVerde_f () {
        for (int i = 0; i < 2; i++)
        {
            yield return new WaitForSeconds(0.18f);
            Vector3 positionAddBolha = positionRangeBolhas_v.transform.localPosition;
            positionAddBolha.x = positionAddBolha.x + UnityEngine.Random.Range(randomRangeBohlasFreneticasX_v.x, randomRangeBohlasFreneticasX_v.y);
            positionAddBolha.y = positionAddBolha.y + UnityEngine.Random.Range(randomRangeBohlasFreneticasY_v.x, randomRangeBohlasFreneticasY_v.y);
            positionAddBolha.z = 0f;
            GameObject bolha_a = (GameObject) Instantiate(bolha_v, transform.position, bolha_v.transform.rotation);
            // Parenting briefly applies the offset in local space, and unparenting keeps the world
            // position but frees the bubble from this object's movement.
            bolha_a.transform.parent = transform;
            bolha_a.transform.localPosition = positionAddBolha;
            bolha_a.transform.parent = null;
            bolha_a.transform.position = new Vector3(bolha_a.transform.position.x,bolha_a.transform.position.y,0f);
            // The int overload is used, so the force is a whole number from 19000 to 19999.
            float force_v =  UnityEngine.Random.Range(19000,20000);
            bolha_a.transform.Rotate(0f,0f,UnityEngine.Random.Range(0f,360f));
            bolha_a.GetComponent<gravidade>().velGAir = 0.6f;
            changeGravityInTime change_a = bolha_a.AddComponent<changeGravityInTime>();
            change_a.gravidade_s = bolha_a.GetComponent<gravidade>();
            change_a.velGAir_v = 5f;
            change_a.time_v = 3f;
            change_a.start_f();
            Instantiate(bolhaEffect_v, bolha_a.transform.Find("positionEffect").transform.position, bolha_a.transform.rotation);
            addForceAngule fa = bolha_a.AddComponent<addForceAngule>();
            fa.forceY = force_v;
            // Resetting i keeps the loop below 2, so spraying continues until the coroutine is
            // stopped.
            i = 0;
        }
    }
	
    public void endGirando_f () { 
        enemie_s.endBossGirando_f();
    }

    public void endAnimate () {
        enemie_s.endDanoEvent_f();
    }
    
    public void startAnimate () {
        enemie_s.startDanoEvent_f();
    }

	public void checkAttackIA5Direction_f () {
		enemie_s.checkAttackIA5Direction_f();
	}

    public void atack () {
        enemie_s.atackEvent_f();
    }

    public void seDesprendeIA4 () {
        enemie_s.seDesprendeIA4Event_f();
    }

    void checkDead (float evt) {
        if (enemie_s) {
            enemie_s.checkDeadEvent_f(evt);
        }
        if (levaHitAir_s) {
            levaHitAir_s.checkDeadEvent_f(evt);
        }
    }

}
