/*
 * Turns the material green when a Player-tagged collider enters the trigger and returns it to
 * defaultColor_v one second later.
 */
using UnityEngine;
using System.Collections;

public class changeRendererColorOnCollider : MonoBehaviour {

    public Color defaultColor_v;
	// Use this for initialization
	void Start () {
        renderer.material.color = defaultColor_v;
	}

   void OnTriggerEnter(Collider evt) {
       if (evt.collider.tag != "Player") return;
       renderer.material.color = Color.green;
       // Restarting the countdown on each entry keeps the green until one second after the latest
       // entry.
       StopCoroutine("countDown_f");
       StartCoroutine("countDown_f");
   }

   IEnumerator countDown_f() {
       yield return new WaitForSeconds(1);
       renderer.material.color = defaultColor_v;
   }

}
