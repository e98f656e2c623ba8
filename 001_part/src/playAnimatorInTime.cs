/*
 * Plays state name_v on the animator once, countmax frames after each enable. The count is in
 * frames, so countmax 30 at 60 fps is half a second.
 */
using UnityEngine;

public class playAnimatorInTime : MonoBehaviour
{
    public Animator ant_v;
    public string name_v;
    float count;
    public float countmax;
    bool contado_v;
    void Start()
    {
    }
    void OnEnable()
    {
        contado_v = false;
        count = 0;
    }
    void Update()
    {
        if (contado_v) return;

        count++;
        if (count >= countmax)
        {
            count = 0;
            ant_v.Play(name_v);
            contado_v = true;
        }
    }

}
