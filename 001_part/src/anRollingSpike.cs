/*
 * Turns on a rolling spike when activeObj_f is called: it activates each listed object, skipping
 * empty slots, then enables its constanteMove and ignoreCollisionDiveSmashPlayer scripts.
 */
using UnityEngine;

public class anRollingSpike : MonoBehaviour {
    public GameObject[] activeObj_v;
    public constanteMove scr_v;
    public ignoreCollisionDiveSmashPlayer ignoreDiveSmashCPlayer_s;

	public void activeObj_f(){
		for (int i = 0; i < activeObj_v.Length; i++) {
            if (activeObj_v[i])
            {
                GameObject a = activeObj_v[i];
                a.active = true;
            }
		}
        scr_v.enabled = true;
        ignoreDiveSmashCPlayer_s.enabled = true;
	}

}
