/*
 * At Start, plays one clip from anNames_v; the int Random.Range excludes Length.
 */
using UnityEngine;

public class playRandomAnimation : MonoBehaviour {
	public string[] anNames_v;

	void Start () {
		int r = Random.Range(0,anNames_v.Length);
		animation.Play(anNames_v[r]);
	}
}
