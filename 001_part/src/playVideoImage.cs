/*
 * Plays an intro by swapping sprites on an Image. Awake loads every frame from Resources and
 * starts play. Each play step shows one frame, waits 0.03 real seconds, then starts the next step,
 * until the end calls startGame_s.endVideo_f. From frame 20 on, the Attack key on keyboard or
 * joypad skips to the end.
 */
using UnityEngine; 
using System.Collections;
using UnityEngine.UI;
public class playVideoImage : MonoBehaviour {

    Sprite[] frames;
    Image img;
    int currentFrame;

    public startGame startGame_s;
    public inputManager inputManager_s;
	void Awake () {
        img = GetComponent<Image>();
        frames = new Sprite[855];  //put here number of frame in your animation

        for (int i = 1; i <= frames.Length; i++)
        {
            // Frame numbers are zero-padded to five digits, so i = 7 loads Intro_30fps_Full_00007
            // into index 6.
            string number = i.ToString("00000"); //  it is depend of the name of your images 000001 (2,3...)
            frames[i - 1] = Resources.Load<Sprite>("videos/introVideo/Intro_30fps_Full_" + number);

        }
        StopCoroutine("play");
        StartCoroutine("play");
    }
    void OnEnable()
    {
        currentFrame = 0;
        StopCoroutine("play");
        StartCoroutine("play");
    }

    IEnumerator play()
    {
        img.sprite = frames[currentFrame];
        currentFrame++;
        if (currentFrame >= frames.Length - 1)
        {
            startGame_s.endVideo_f();
            startGame_s.endVideo_f();
            StopCoroutine("play");
            yield break;

        }
        yield return StartCoroutine(CoroutineUtil.WaitForRealSeconds(0.03f));
        // Music starts once the first frame has been shown and the first wait has passed.
        if (currentFrame == 1)
        {
            startGame_s.playMusicIntro_f();

        }
        StartCoroutine(play());
    }
    void Update()
    {
        if (currentFrame < 20) return;
        if (Input.GetKeyDown(inputManager_s.getCodeKeyBoard_f("Attack")) || Input.GetKeyDown(inputManager_s.getCodeKeyJoyPad_f("Attack")))
        {
            startGame_s.endVideo_f();
            StopCoroutine("play");
        }
    }
}
