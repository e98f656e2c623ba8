/*
 * After time seconds, shrinks the x and y scale by velReduz about every 0.01 s, each step starting
 * the next coroutine. Once the x scale reaches zero, it destroys the object and the optional
 * linked object.
 */
using UnityEngine;
using System.Collections;

public class desaparece : MonoBehaviour {

    public float velReduz;
    public float time;
    public GameObject destroyobjOnDesaparece_v;
	// Use this for initialization
	void Start () {
        StartCoroutine("time_f");
	}

    IEnumerator time_f() {
        yield return new WaitForSeconds(time);
        StartCoroutine(desaparece_f());
    }

    IEnumerator desaparece_f() {
        yield return new WaitForSeconds(.01f);
        Vector2 sc = transform.localScale;
        sc.x -= velReduz;
        sc.y -= velReduz;
        transform.localScale = sc;
        // Only x is tested, so velReduz must be positive or the shrinking never stops.
        if (transform.localScale.x <= 0) {
            Destroy(gameObject);
            if (destroyobjOnDesaparece_v)
            {
                Destroy(destroyobjOnDesaparece_v);
            }
        } else { StartCoroutine(desaparece_f()); }
    }
}
