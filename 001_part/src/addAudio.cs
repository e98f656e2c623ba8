/*
 * Static helper that instantiates a given prefab at a position with no rotation.
 */
using UnityEngine;

public class addAudio : MonoBehaviour {
	public static void add_f(GameObject ad,Vector3 ps){
		Instantiate(ad,ps,Quaternion.identity);
	}
}
