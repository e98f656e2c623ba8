/*
 * Shows a notification icon when looksData reports a look for a wave. Awake finds the gameplay
 * controller and the notiLook object by tag, then hides that object. action_f picks an icon,
 * reveals the object and calls temaCurto_f(0, 0.3f).
 */
using UnityEngine;
using UnityEngine.UI;

public class notiLook : MonoBehaviour
{
    GameObject look_v;
    public Sprite[] iconLooks_v;

    mainGamePlay main_s;
    void Awake()
    {
        main_s = GameObject.FindWithTag("mainGamePlay").GetComponent<mainGamePlay>();
        look_v = GameObject.FindWithTag("notiLook").gameObject;
        look_v.SetActive(false);
    }
    public void action_f(int wave)
    {
        if (mainData.getLoadAllLook_f() == 1) return;

        // Wave -1 shows the last icon and saves 1 through saveAllLooks_f, so every later call
        // returns at the first check.
        if (wave == -1)
        {
            looksData.checkLookEnableNoti_f(-1);
            look_v.transform.Find("an/icon").GetComponent<Image>().sprite = iconLooks_v[iconLooks_v.Length - 1];
            look_v.SetActive(true);
            main_s.temaCurto_f(0, 0.3f);
            mainData.saveAllLooks_f(1);
            return;
        }

        int n = looksData.checkLookEnableNoti_f(wave);
        if (n == -1) return;
        look_v.transform.Find("an/icon").GetComponent<Image>().sprite = iconLooks_v[n];
        look_v.SetActive(true);
        main_s.temaCurto_f(0, 0.3f);
    }
}
