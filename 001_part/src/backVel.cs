/*
 * Holds a background speed that Update resets every frame from the value last passed to setRvel_f.
 */
using UnityEngine;

public class backVel : MonoBehaviour {

    public float vel_v;
    public float sens_v = 10f;
    public float maxVel = 6f;
    private float rvel_v;
    private bool loadingPosition_v;
    public backGroundTranslate backtranslate_s;

	void Start () {
        rvel_v = vel_v;
	}

    public float getVel_f () {
        // Returns the speed as non-positive, so 6 is stored and returned as -6 until the next
        // Update.
        if (vel_v > 0) {
            vel_v = vel_v * -1;
        }
        return vel_v;
    }
    
    public void setRvel_f (float vel) {
        rvel_v = vel;
    }
    
    void Update () {
        vel_v = rvel_v;
   }
}
