/*
 * Detaches the object to the scene root at start, keeping its world position.
 */
using UnityEngine;

public class noParent : MonoBehaviour
{
    void Start()
    {
        this.transform.parent = null;
    }

}
