/*
 * Sets this object's tag to tag_v after waiting time_v seconds of scaled time from Start.
 */
using UnityEngine;
using System.Collections;

public class changeTagOnStart : MonoBehaviour {

    public float time_v;
    public string tag_v;
    
    void Start()
    {
        StartCoroutine(change_f());
    }
	
	IEnumerator change_f () {
        yield return new WaitForSeconds(time_v);
        gameObject.tag = tag_v;
	}
}
