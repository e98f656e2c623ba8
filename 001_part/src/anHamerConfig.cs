/*
 * Finds the child hammer and its animator at start, and plays named animator states on it only
 * while the hammer object is active.
 */
using UnityEngine;

public class anHamerConfig : MonoBehaviour {

    public Animator hamerAn_v;
    public GameObject hamer_v;

    // Use this for initialization
    void Start () {
        hamerAn_v = transform.Find("hamer/Hammer_rig").GetComponent<Animator>();
        hamer_v = transform.Find("hamer").gameObject;
    }
    
    public void hamerPlay (string nameA) {
        if (!hamer_v.active) {
            return;
        }
        hamerAn_v.Play(nameA);
    }
}
