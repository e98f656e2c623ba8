/*
 * Counts consecutive bounces on targets whose parent is named Goldy and reports the running count
 * to achievments. Any other bounce, including a null target, resets the count to 0.
 */
using UnityEngine;

public class otherRegisterAh : MonoBehaviour
{
    int numBounceGoldy_v;
    achievments achievments_s;
    void Start()
    {
        achievments_s = GameObject.FindWithTag("mainGamePlay").GetComponent<achievments>();
    }
    public void bounce_f(Transform target)
    {
        if (target != null && target.parent != null && target.parent.name == "Goldy")
        {
            numBounceGoldy_v++;
            achievments.concecutiveBounceGold_f(numBounceGoldy_v);
            // Each Goldy bounce also sends notification 5.
            achievments_s.notificacaoAch_f(5, null);
        }
        else
        {
            numBounceGoldy_v = 0;
            achievments.concecutiveBounceGold_f(numBounceGoldy_v);
        }
    }
}
