/*
 * Saves stats through stats.saveStats_f when the application quits.
 */
using UnityEngine;

public class saveStats : MonoBehaviour {
	void OnApplicationQuit(){
		stats.saveStats_f();
	}
}
