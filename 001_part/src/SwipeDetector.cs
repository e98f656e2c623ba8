/*
 * Turns vertical touch drags into jump and smash commands on the player controller. Update scans
 * every touch each frame. A touch that begins records a start position shared by all touches. A
 * moving touch that has travelled more than minSwipeDistY vertically fires one command, and
 * swiped_f then blocks further commands for 0.1 seconds.
 */
using UnityEngine;
using System.Collections;

public class SwipeDetector : MonoBehaviour
{
    public float minSwipeDistY;
    public float minSwipeDistX;
    private Vector2 startPos;
    public playerControll PC_s;

    bool swiped_v;
    void Update()
    {
        int count = Input.touchCount;

        for (int i = 0; i < count; i++)
        {
            Touch touch = Input.touches[i];

            switch (touch.phase)
            {
                case TouchPhase.Began:
                    startPos = touch.position;
                    break;

                case TouchPhase.Moved:
                    // Only the y difference counts, as an absolute distance. For example, start y
                    // 100, current y 180 and threshold 50 give 80, which passes, and the positive
                    // sign of +80 makes it an up swipe.
                    float swipeDistVertical = (new Vector3(0, touch.position.y, 0) - new Vector3(0, startPos.y, 0)).magnitude;

                    if (swipeDistVertical > minSwipeDistY)
                    {
                        float swipeValue = Mathf.Sign(touch.position.y - startPos.y);
                        if (swipeValue > 0)//up swipe 
                        {
                            // A jump fires only when the player is grounded, is not already
                            // preparing a jump, and the lockout is over.
                            if (!PC_s.preparaSalto_v)
                                if (PC_s.grounded_v)
                                    if (!swiped_v)
                                    {
                                        PC_s.inputJump_f();
                                        // Stopping before starting restarts the 0.1 second lockout
                                        // rather than running two timers. The return skips the
                                        // remaining touches for this frame.
                                        StopCoroutine("swiped_f");
                                        StartCoroutine("swiped_f");
                                        return;
                                    }
                        }
                        else if (swipeValue < 0)//down swipe
                        {
                            if (!swiped_v)
                            {
                                PC_s.inputSmash_f();
                                StopCoroutine("swiped_f");
                                StartCoroutine("swiped_f");
                                return;
                            }
                        }
                    }

                    break;
            }
        }
    }
    IEnumerator swiped_f()
    {
        swiped_v = true;
        yield return new WaitForSeconds(0.1f);
        swiped_v = false;
    }
}
