/*
 * Drives the visuals and sounds of the player's super attack from animation events, with each
 * handler spawning an effect or sound prefab at the player, at geoTarget_v or at the punching arm.
 * addEnergyAttack turns on the tagged background effect's parallax and fade. addSuperSmashAttack_f
 * fades that effect, plays the smash camera animation and moves the target planet's hit texture to
 * layer 0 for a while. Two coroutines undo these changes after a delay, and endBackEffect_f is
 * cancelled whenever the background effect starts again, so a pending shutoff can't cut it short.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class anSuperAttack : MonoBehaviour {

    public GameObject effectEnergy_v;
    public GameObject effectJump_v;
    public GameObject effectSuperCharge_v;
    public GameObject effectSuperDive_v;
    public GameObject effectSuperSmashAttack_v;
    public playerControll playerC_s;
    public player player_s;
    public Transform geoTarget_v;
    public GameObject coracaoPlaneta_v;
    private Animation cameraSmash_an;
    public GameObject soundChargeA_v;
    public GameObject soundUltraWooshA_v;
    public GameObject soundUltraWooshB_v;
    public GameObject soundHitC_v;
    public GameObject soundRocketB_v;
    private GameObject planetaHitTexture_v;
    private GameObject olhos_v;

	void Start () {
        // Caches the Animation on the object tagged smashCamera, so one must exist when this
        // starts.
        cameraSmash_an = GameObject.FindWithTag("smashCamera").GetComponent<Animation>();
	}

    private IEnumerator addSoundDoubleChargeA_r () {
        yield return new WaitForSeconds (0.2f);
        GameObject a = (GameObject)Instantiate(soundChargeA_v,transform.position,transform.rotation);
        a.GetComponent<AudioSource>().loop = false;
    }

    /// <summary>
    /// Plays the charge sound twice, 0.2 s apart, with looping turned off on both copies.
    /// </summary>
    private void addSoundDoubleChargeA () {
        GameObject a = (GameObject)Instantiate(soundChargeA_v, transform.position, transform.rotation);
        a.GetComponent<AudioSource>().loop = false;
        StartCoroutine(addSoundDoubleChargeA_r());
    }

    private void addSoundUltraWooshA () {
        Instantiate(soundUltraWooshA_v,transform.position,transform.rotation);
    }
    
    private void addSoundUltraWooshB () {
        Instantiate(soundUltraWooshB_v,transform.position,transform.rotation);
    }
    
    private void addSoundHitC () {
        Instantiate(soundHitC_v,transform.position,transform.rotation);
    }

    private void addSoundRocketB () {
        Instantiate(soundRocketB_v,transform.position,transform.rotation);
    }
    private void addEnergyAttack () {
        smashPlussEffect_f(true);
        Instantiate(effectEnergy_v, player_s.transform.position, player_s.transform.rotation);
        // Cancels a pending endBackEffect_f so it can't disable the parallax that is turned on
        // just below.
        StopCoroutine("endBackEffect_f");
        GameObject bge = GameObject.FindWithTag("backGroundEffect");
        bge.GetComponent<paralaxOfSet>().enabled = true;
        fadeMaterial fm = bge.GetComponent<fadeMaterial>();
        fm.config_f(5f,0f,1f,true,0f);
        fm.start_f();
        addSoundDoubleChargeA();
    }
    
    private void addSuperJumpEffect_f () {
        Instantiate(effectJump_v,player_s.transform.position,player_s.transform.rotation);
        addSoundUltraWooshA();
    }
    
    private void addSuperCharge_f () {
        Instantiate(effectSuperCharge_v,geoTarget_v.transform.position,player_s.transform.rotation);
        addSoundDoubleChargeA();
    }
    
    private void addSuperDive_f () {
        // The dive effect follows geoTarget_v through segueInstantaneo without copying its
        // rotation, and its "an" child is mirrored on X when the player faces "es".
        GameObject effectSuperDive_a = (GameObject) Instantiate(effectSuperDive_v,geoTarget_v.transform.position,player_s.transform.rotation);
        segueInstantaneo seg_a = effectSuperDive_a.AddComponent<segueInstantaneo>();
        seg_a.rotationCopy_v = false;
        seg_a.target_v = geoTarget_v.transform;
        Transform effectSuperDiveFrases = effectSuperDive_a.transform.Find("an").transform;
        Vector3 pos_a = effectSuperDiveFrases.localPosition;
        if (playerC_s.getDirection_f() == "es")
        {
            pos_a.x = pos_a.x*-1f;

        }
        effectSuperDiveFrases.localPosition = pos_a;
        addSoundUltraWooshB();
    }
    
    public void addSuperSmashAttack_f () {
        // Turning the object off and on again re-runs its OnDisable and OnEnable.
        coracaoPlaneta_v.active = false;
        coracaoPlaneta_v.active = true;
        GameObject.FindWithTag("smashCamera").animation.Play("superSmashCamera");
        if (geoTarget_v) {
            Instantiate(effectSuperSmashAttack_v,geoTarget_v.transform.position,player_s.transform.rotation);
        }
        planetaHitTexture_v = playerC_s.gravidade_s.planetaAlvo.transform.Find("hitTexture").gameObject;
        // The eye object is looked up only in the gamePlay scene.
        if (Application.loadedLevelName == "gamePlay")
        {
            olhos_v = playerC_s.gravidade_s.planetaAlvo.transform.Find("olhoPisca").gameObject;
        }
        // The texture stays on layer 0 for 2 s, then inativePlanetaHitTexture_f puts it on layer
        // 22.
        planetaHitTexture_v.gameObject.layer = 0;
        StartCoroutine(inativePlanetaHitTexture_f());
        // Stopping and then starting restarts the 0.5 s timer, so repeated smashes disable the
        // parallax only 0.5 s after the last one.
        StopCoroutine("endBackEffect_f");
        StartCoroutine("endBackEffect_f");
        fadeMaterial fm = GameObject.FindWithTag("backGroundEffect").GetComponent<fadeMaterial>();
        fm.config_f(2f,0f,1f,false,1f);
        fm.start_f();
        cameraSmash_an.Stop();
        cameraSmash_an.Play("superSmashCamera");
        addSoundHitC();
        addSoundRocketB();
    }

    IEnumerator endBackEffect_f () {
        yield return new WaitForSeconds(0.5f);
        GameObject bge = GameObject.FindWithTag("backGroundEffect");
        bge.GetComponent<paralaxOfSet>().enabled = false;
    }

    IEnumerator inativePlanetaHitTexture_f () {
        yield return new WaitForSeconds(2f);
        planetaHitTexture_v.gameObject.layer = 22;
        GameObject bge = GameObject.FindWithTag("backGroundEffect");
    }

    /// <summary>
    /// Spawns the smash effect at the punching arm with z = -5, and a perfect hit tags its three
    /// child sprites perfectHit. The "an" child is offset to (0.2, 0.3) when facing "es" and to
    /// (-0.2, 0.3) otherwise. The raw z component of its rotation quaternion is overwritten with
    /// 0.01 or -0.015.
    /// </summary>
    private void smashPlussEffect_f (bool perfectHit) {
        Vector3 position = player_s.bracoSoco_v.transform.position;
        position.z = -5;
        GameObject anSmashPlusea = player_s.addObjReturn_f(player_s.smashPluss_v, position, playerC_s.transform.rotation);
        if (perfectHit) {
            anSmashPlusea.transform.Find("an/smashPluss").tag = "perfectHit";
            anSmashPlusea.transform.Find("an/smashPlussEs").tag = "perfectHit";
            anSmashPlusea.transform.Find("an/smashPlussDi").tag = "perfectHit";

        }
        Quaternion z180_f = anSmashPlusea.transform.Find("an").transform.localRotation;
        Vector3 pos_f = anSmashPlusea.transform.Find("an").transform.localPosition;
        if (playerC_s.getDirection_f () == "es")
        {
            pos_f.x = 0.2f;
            pos_f.y = 0.3f;
            z180_f.z = (0.01f);
        }
        else
        {
            pos_f.x = -0.2f;
            pos_f.y = 0.3f;
            z180_f.z =( -0.015f);
        }
        anSmashPlusea.transform.Find("an").transform.localRotation = z180_f;
        anSmashPlusea.transform.Find("an").transform.localPosition = pos_f;
    }
    
}
