/*
 * Holds audio prefabs and spawns one at a given position with no rotation on each call. Each call
 * creates a new instance, so repeated calls layer sounds instead of restarting one. The charging
 * and electric-field methods return the spawned instance so the caller can keep, stop or destroy
 * it, and the others return nothing.
 */
using UnityEngine;

public class audios : MonoBehaviour {
    
    public GameObject ad_explosion;
    public GameObject ad_chargingA;
    public GameObject ad_drillLoop;
    public GameObject ad_eletricBeam;
    public GameObject ad_eletricField;
    public GameObject ad_eletricHitA;
    public GameObject ad_rocketA;
    public GameObject ad_rocketHitA;
    public GameObject ad_tornadoLoopA;
    

	
    public void addAudioExplosion_f (Vector3 posicao) {
        Instantiate(ad_explosion, posicao, Quaternion.identity);
    }
        
    public GameObject addAudioChargingA_f (Vector3 posicao) {
        GameObject audioChargingA_a = (GameObject) Instantiate(ad_chargingA, posicao, Quaternion.identity);
        return audioChargingA_a;
    }
        
    public void addAudioDrillLoop_f (Vector3 posicao) {
        Instantiate(ad_drillLoop, posicao, Quaternion.identity);
    }
       
    public void addAudioEletricBeam_f (Vector3 posicao) {
        Instantiate(ad_eletricBeam, posicao, Quaternion.identity);
    }
       
    public GameObject addAudioEletricField_f (Vector3 posicao) {
        GameObject ad_eletricFiel_a = (GameObject) Instantiate(ad_eletricField, posicao, Quaternion.identity);
        return ad_eletricFiel_a;
    }
       
    public void addAudioEletricHitA_f (Vector3 posicao) {
        Instantiate(ad_eletricHitA, posicao, Quaternion.identity);
    }
        
    public void addAudioRocketA_f (Vector3 posicao) {
        Instantiate(ad_rocketA, posicao, Quaternion.identity);
    }

    public void addAudioTornadoLoop_f (Vector3 posicao) {
        Instantiate(ad_tornadoLoopA, posicao, Quaternion.identity);
    }

    
}
