/*
 * Moves the object to the main camera's depth and sets its volume every frame from the saved SFX
 * volume.
 */
using UnityEngine;

public class audioVolume : MonoBehaviour {
    public Transform scale;
    private AudioSource source;
    private float volume_v;
    
    void Awake () {
        source = GetComponent<AudioSource>();
        Vector3 pos = transform.position;
        pos.z = Camera.main.transform.position.z;
        transform.position = pos;
        volume_v = mainData.getLoadVolumeSFX_f();
    }

    void Update () {
        if (scale) {
             // The X scale of scale acts as a volume capped at the saved value, so with 0.8 saved,
             // 0.5 gives 0.5 and 1.2 gives 0.8.
             if (scale.localScale.x <= volume_v) { 
                source.volume = scale.localScale.x;
             }else{
                if (source.volume != volume_v) source.volume = volume_v;
             }
        }else{
            source.volume = volume_v;
        }
    }

}
