/*
 * Caches the sibling anEnemieA component and the enemie_a it references when the object starts.
 */
using UnityEngine;

public class anSpikeShell : MonoBehaviour {

    private anEnemieA anEnemieA_s;
    private enemie_a enemie_s;


	void Start () {
        anEnemieA_s = GetComponent<anEnemieA>();
        enemie_s = anEnemieA_s.enemie_s;
    }
    
    private void jumpIa3Comport2 () {
    }
}
