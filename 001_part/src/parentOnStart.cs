/*
 * At Start, reparents this object under parent_v, or under the object found by tag tagParent_v
 * when parent_v is unset.
 */
using UnityEngine;

public class parentOnStart : MonoBehaviour
{
    public Transform parent_v;
    public string tagParent_v;
    void Start()
    {
        if (!parent_v) parent_v = GameObject.FindWithTag(tagParent_v).transform;
        transform.parent = parent_v;
    }
}
