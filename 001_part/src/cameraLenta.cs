/*
 * Starts the scene in slow motion by setting Time.timeScale to delay. Each frame it raises the
 * scale by vel times the scaled frame time until it reaches defaultScal1e_v, then snaps it to that
 * value and removes this component.
 */
using UnityEngine;

public class cameraLenta : MonoBehaviour {
    public bool cameraLenta_v;
    public float delay=.1f;
    public float defaultScal1e_v = 1;
    public float vel = 2;
    GameObject player_v;
	// Use this for initialization
	void Start () {
        cameraLenta_v = true;
        Time.timeScale = delay;
        player_v = GameObject.FindGameObjectWithTag("Player");
    }
	
	// Update is called once per frame
	void Update () {
        if (cameraLenta_v)
        {
            if (Time.timeScale < defaultScal1e_v)
            {
                // Time.deltaTime is scaled, so the ramp starts slowly: with delay 0.1 and vel 2,
                // the first step adds 0.2 times the real frame time.
                Time.timeScale += vel *Time.deltaTime;
            }else
            {
                cameraLenta_v = false;
                Time.timeScale = defaultScal1e_v;
                Destroy(this.GetComponent<cameraLenta>());
            }
        }
	}
}
