/*
 * Mutes this audio unless this is the object FindGameObjectWithTag returns for its tag.
 */
using UnityEngine;

public class audioLimitOnStage : MonoBehaviour {
    public AudioSource audioS_v;
    public GameObject audios;

    void Awake(){
        audios = GameObject.FindGameObjectWithTag(tag);
             if(audios != gameObject){
                audioS_v.mute = true;
             }
    }
}
