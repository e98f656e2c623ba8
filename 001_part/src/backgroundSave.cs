/*
 * Defines a component whose Start and Update do nothing.
 */
using UnityEngine;

public class backgroundSave : MonoBehaviour {

    void Start () {
    }

    void Update () {
    }
}
