/*
 * On difficulty 0 only, rewrites later animation delays and spawn delays as a chain built from the
 * first animation's watSeconds.
 */
using UnityEngine;

public class modificaIntervaloPorLevel : MonoBehaviour
{
    public playAnimation[] playAnimation_s;
    public addObjInTime[] addObjInTime_s;
    public float plussDiferenca = 0.2f;
    void Awake()
    {
        if (mainData.getDifficulty_f() == 0)
        {
            // With watSeconds[0] at 1 and plussDiferenca at 0.2, this gives [1] 2.4 and [2] 3.5,
            // and secondsAdd_v [1] 2.3 and [2] 3.5.
            playAnimation_s[1].watSeconds = playAnimation_s[0].watSeconds + 1.2f + plussDiferenca;
            playAnimation_s[2].watSeconds = playAnimation_s[1].watSeconds + 0.9f + plussDiferenca;
            addObjInTime_s[1].secondsAdd_v = playAnimation_s[0].watSeconds + 1.1f + plussDiferenca;
            addObjInTime_s[2].secondsAdd_v = playAnimation_s[1].watSeconds + 0.9f + plussDiferenca;
        }
    }
}
