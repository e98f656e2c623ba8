/*
 * Scrolls a row of background sprites sideways and cycles their textures. Start records each
 * slot's local position, gives slot a texture a, and measures the gap between the first two slots.
 * Each Update moves slot 0 by the speed read from backVel and chains every later slot one gap to
 * the right of the slot before it. When the last slot reaches slot 0's starting x, all slots snap
 * back and move on one texture. A saved texture index from mainData makes vel_f scroll fast under
 * a black fade until slot 1 shows that texture.
 */
using UnityEngine;
using UnityEngine.UI;

public class backGroundTranslate : MonoBehaviour {

    public Sprite[] textures_v;
    public Transform[] bg_v;
    public float sens_v = 1;
    public Vector3[] startP_v;
    public int[] bgTextureNum_v;

    float vel_v;
    int numGBChoseImage_v = 0;
    float distance_v;
    public mainData mainData_s;
    backVel backVel_s;
    public Vector3[] modfyScale_v;

    Image fade_v;
    public GameObject music_v;
    bool loadingCurrent_v;
    int currentSaved_v;


    void Awake() {
        fade_v = GameObject.FindWithTag("fade").GetComponent<Image>();
    }
	
	void Start () {
        // bg_v needs at least two slots, because distance_v reads indices 0 and 1, and textures_v
        // needs at least as many sprites as there are slots.
        startP_v = new Vector3[bg_v.Length];
        bgTextureNum_v =new int[bg_v.Length];
        for (int a = 0; a < bg_v.Length; a++)
        {
            startP_v[a] = bg_v[a].transform.localPosition;
            bgTextureNum_v[a] = a;
            bg_v[a].GetComponent<SpriteRenderer>().sprite = textures_v[a];
        }
        distance_v = Vector3.Distance(bg_v[0].transform.position, bg_v[1].transform.position);
        checkPositionLoad_f();
        backVel_s = GameObject.FindWithTag("mainGamePlay").GetComponent<backVel>();
	}


    void checkPositionLoad_f() {
        // From Start, slot 1 holds texture 1, so this branch runs and reads the saved index. A
        // saved 0 counts as nothing to restore, and vel_f then skips the catch-up.
        if (bgTextureNum_v[1] != 0) {
            mainData_s.loadBackGround_f();
            currentSaved_v = mainData_s.getBackCurrent_f();
        }
        fade_v.GetComponent<Animator>().enabled = true;
        fade_v.GetComponent<playAnimator>().enabled = true;
    }


    /// <summary>
    /// Saves slot 1's texture index, the same slot that vel_f compares against when it restores.
    /// </summary>
    public void saveBackGround_f() {
        mainData_s.setBackCurrent_f(bgTextureNum_v[1]);
        mainData_s.saveBackGround_f();
    }

    void vel_f() {
        // A nonzero saved index means a catch-up is running: scroll at -30 under an opaque black
        // fade until slot 1 reaches that texture. Then drop to -0.3, clear the index so this runs
        // only once, and turn the fade animation and music back on.
        if (currentSaved_v != 0) {
            if (currentSaved_v != bgTextureNum_v[1]) {
                backVel_s.setRvel_f(-30);
                fade_v.color = Color.black;
                fade_v.GetComponent<Animator>().enabled = false;
                fade_v.GetComponent<playAnimator>().enabled = false;
            }
            else {
                backVel_s.setRvel_f(-.3f);
                currentSaved_v = 0;
                fade_v.GetComponent<Animator>().enabled = true;
                fade_v.GetComponent<playAnimator>().enabled = true;
                if (music_v) {
                    music_v.gameObject.SetActive(true);
                }
                else {
                    print("music nao setada");
                }
            }
        }
        vel_v = backVel_s.getVel_f() * sens_v;
    }
	
	void Update () {
        vel_f();
        for (int a = 0; a < bg_v.Length; a++) {
            // The reset check runs only on the last index, before the later slots are repositioned
            // from slot 0.
            if (a == bg_v.Length - 1) {
                if (bg_v[a].transform.localPosition.x <= startP_v[0].x) {
                    resetPosition_f();
                }
            }
            bg_v[0].transform.Translate(vel_v * Time.deltaTime, 0, 0);
            if (a != 0) {
                // Rebuilding each later slot from the one before keeps the gaps fixed at
                // distance_v, whatever the speed.
                Vector3 p = bg_v[a-1].transform.localPosition;
                p.x = bg_v[a-1].transform.localPosition.x + distance_v;
                bg_v[a].transform.localPosition = p;
            }
        }
	}

    void resetPosition_f() {
        for (int a = 0; a < bg_v.Length; a++) {
            bg_v[a].transform.localPosition = startP_v[a];
            for (int b = 0; b < textures_v.Length; b++) {
                // The scale applies to the texture the slot shows before choseTexture_f advances
                // it. A z of 0 keeps the current scale. When modfyScale_v is not empty, it needs
                // one entry for each texture.
                if (modfyScale_v.Length > 0 && modfyScale_v[b].z != 0 && b == bgTextureNum_v[a]) {
                    bg_v[a].transform.localScale = modfyScale_v[b];
                }
            }
        }
        //mudar textura
        choseTexture_f();
    }

    void choseTexture_f() {
        for (int a = 0; a < bg_v.Length; a++) {
            // Each slot moves on one texture and wraps to 0, so with four textures a slot showing
            // 3 goes to 0.
            bgTextureNum_v[a]++;
            if (bgTextureNum_v[a] >= textures_v.Length) {
                bgTextureNum_v[a] = 0;
            }
            bg_v[a].GetComponent<SpriteRenderer>().sprite = textures_v[bgTextureNum_v[a]]; 
        }
    }
}
