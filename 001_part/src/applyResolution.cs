/*
 * Changes the screen resolution in two timed steps, waiting through
 * CoroutineUtil.WaitForRealSeconds. action_f stores the width, height and fullscreen flag, then
 * restarts the coroutine. The coroutine sets the size as windowed after 0.1 s, then applies the
 * requested fullscreen flag 0.25 s later. It can then destroy its own object.
 */
using UnityEngine;
using System.Collections;

public class applyResolution : MonoBehaviour {

    int x_v;
    int y_v;
    bool concluido_v;
    bool f_v;
    float waitForAction_v;
    bool autoDestroyScr_v = true;



	void Start () {
	
	}

    public void action_f(int x, int y, bool full, float wait, bool autoDestroyScr) {
        x_v = x;
        y_v = y;
        f_v = full;
        waitForAction_v = wait;
        autoDestroyScr_v = autoDestroyScr;
        // Stopping by name first means a second call made before the sequence ends restarts it
        // with the new values, so two sequences never run at once.
        StopCoroutine("realCoroutineDelayActive_f");
        StartCoroutine("realCoroutineDelayActive_f");
    }
    IEnumerator realCoroutineDelayActive_f() {
        yield return StartCoroutine(CoroutineUtil.WaitForRealSeconds(.1f));
        Screen.SetResolution(x_v, y_v, false);
        yield return StartCoroutine(CoroutineUtil.WaitForRealSeconds(.25f));
        Screen.SetResolution(x_v, y_v, f_v);
        StopCoroutine("realCoroutineDelayActive_f");
        if (autoDestroyScr_v) { Destroy(gameObject); }
    }

}
