/*
 * Each time the enemy's animator enters its stand, startDance or dance state, rolls once for
 * whether the enemy dances or stands. Leaving those states rearms the roll.
 */
using UnityEngine;

public class modfyEnemieBully : MonoBehaviour
{
    public enemie_a enemie_s;
    public Animator an_v;

    bool ativado_v;
    void Start()
    {

    }
    void FixedUpdate()
    {
        if (!an_v.GetCurrentAnimatorStateInfo(0).IsName("stand")
            && !an_v.GetCurrentAnimatorStateInfo(0).IsName("startDance")
            && !an_v.GetCurrentAnimatorStateInfo(0).IsName("dance")
            )
        {
            ativado_v = false;
        }
        if (ativado_v) return;

        if (an_v.GetCurrentAnimatorStateInfo(0).IsName("stand")
            || an_v.GetCurrentAnimatorStateInfo(0).IsName("startDance")
            || an_v.GetCurrentAnimatorStateInfo(0).IsName("dance")
            )
        {
            // Random.Range with ints excludes 101, giving values 0 to 100. Since 51 of those 101
            // values reach 50, dancing is slightly more likely than standing.
            int rand = Random.Range(0, 101);
            if (rand >= 50)
            {
                enemie_s.anNameStand_v = "dance";
                enemie_s.direcao_v = "es";
                enemie_s.playDirectionAnimation_f();
            }
            else
            {
                enemie_s.anNameStand_v = "stand";
            }
            ativado_v = true;
        }

    }
}
