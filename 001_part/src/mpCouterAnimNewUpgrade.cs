/*
 * Plays anim_v for a fixed time, then stops it and hides a linked object. action_f runs a 3 second
 * cycle that ends on upgradeAvaliableInactive_v, and action2_f runs a 2 second cycle that ends on
 * semMpInactive_v.
 */
using UnityEngine;
using System.Collections;

public class mpCouterAnimNewUpgrade : MonoBehaviour
{
    public Animation anim_v;
    public GameObject upgradeAvaliableInactive_v;
    public GameObject semMpInactive_v;
    public void action_f()
    {
        // Stopping by name before starting restarts the timer, so a repeated call extends the
        // animation instead of stacking coroutines.
        StopCoroutine("start_f");
        StartCoroutine("start_f");
    }
    public void action2_f()
    {
        StopCoroutine("start2_f");
        StartCoroutine("start2_f");
    }
    IEnumerator start_f()
    {
        anim_v.Play();
        yield return new WaitForSeconds(3f);
        anim_v.Stop();
        upgradeAvaliableInactive_v.animation.Stop();
        upgradeAvaliableInactive_v.gameObject.SetActive(false);
    }
    IEnumerator start2_f()
    {
        anim_v.Play();
        yield return new WaitForSeconds(2f);
        anim_v.Stop();
        semMpInactive_v.animation.Stop();
        semMpInactive_v.gameObject.SetActive(false);
    }
}
