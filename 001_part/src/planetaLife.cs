/*
 * Shows and spends the sphere's life as a row of hearts. Awake loads the saved life for the
 * current scene, hides every heart, sets the damage sprite and deactivates the object. Each later
 * activation runs OnEnable, which removes one life, saves it, blinks the lost heart through
 * exitHeart_f and fades the hearts in. Update fades the row in while showLife_v is true and out
 * afterwards. At zero life, gamePlay moves on to gamePlayNucleo, and gamePlayNucleo runs the
 * ending.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class planetaLife : MonoBehaviour
{
    public GameObject perfectHitEnd_v;
    public GameObject explosionEnding_v;
    public GameObject fade_v;
    public SpriteRenderer spriteDano_v;
    public Sprite[] sprite_v;

    public GameObject[] coracoes_v;
    public mainData mainData_s;
    public mainGamePlay main_s;
    bool showLife_v;
    /// <summary>
    /// Holds the remaining life, which is also the index of the next heart to blink out.
    /// </summary>
    int nextExitHeart_v;
    int maxCoracoes_v;

    achievments achievments_s;

    public SpriteRenderer esferaSprite_v;
    void Awake()
    {
        mainData_s.loadLifeEsfera_f();
        mainData_s.loadLifeEsferaNucleo_f();
        achievments_s = mainData_s.GetComponent<achievments>();
        nextExitHeart_v = mainData_s.getLifeEsfera_f();
        // The core scene keeps its own saved life, which replaces the value read for gamePlay.
        if (Application.loadedLevelName == "gamePlayNucleo")
        {
            nextExitHeart_v = mainData_s.getLifeEsferaNucleo_f();
        }
        for (int i = 0; i < coracoes_v.Length; i++)
        {
            Image coracao = coracoes_v[i].transform.GetChild(0).GetComponent<Image>();
            Image coracao2 = coracoes_v[i].transform.GetChild(1).GetComponent<Image>();
            Image coracao_folder = coracoes_v[i].transform.parent.GetComponent<Image>();
            Color c = coracao.color;
            c.a = 0;
            coracao.color = c;
            coracao2.color = c;
            coracao_folder.color = c;
            // Hearts at or above the remaining life are already lost, so their two images stay
            // disabled. For example, 5 lives with 10 hearts disables indices 5 to 9.
            if (i >= nextExitHeart_v)
            {
                coracoes_v[i].transform.GetChild(0).GetComponent<Image>().enabled = false;
                coracoes_v[i].transform.GetChild(1).GetComponent<Image>().enabled = false;
            }
        }
        maxCoracoes_v = coracoes_v.Length;

        checkSpriteDano_f();
        // The object starts hidden. The OnEnable call on each activation is what spends a life.
        gameObject.active = false;
    }
    void Start()
    {
    }
    void OnEnable()
    {
        showLife_v = true;
        // Decrementing first makes exitHeart_f blink the heart at the new index, which is the one
        // just lost. For example, 5 lives become 4 and heart 4 blinks.
        nextExitHeart_v--;

        StartCoroutine(exitHeart_f());
        checkSpriteDano_f();
        if (Application.loadedLevelName == "gamePlay")
        {
            mainData_s.setLifeEsfera_f(nextExitHeart_v);
            float o = 0;
            // In gamePlay, reaching 6, 4 or 2 lives raises the max PP bar to the base times 1.4,
            // 1.75 or 2.35, rounded. A base of 100 at 4 lives gives 175. Any other count leaves
            // the bar unchanged.
            switch (nextExitHeart_v)
            {
                case 6:
                    o = main_s.getMaxPPBarrBase_f() * 1.4f;
                    main_s.setMaxPPBarr_f(Mathf.Round(o));
                    break;
                case 4:
                    o = main_s.getMaxPPBarrBase_f() * 1.75f;
                    main_s.setMaxPPBarr_f(Mathf.Round(o));
                    break;
                case 2:
                    o = main_s.getMaxPPBarrBase_f() * 2.35f;
                    main_s.setMaxPPBarr_f(Mathf.Round(o));
                    break;
            }
        }
        if (Application.loadedLevelName == "gamePlayNucleo")
        {
            mainData_s.setLifeEsferaNucleo_f(nextExitHeart_v);
        }
    }

    void checkSpriteDano_f()
    {
        if (Application.loadedLevelName == "gamePlayNucleo")
        {
                // Thresholds are checked from heaviest damage down, so the first match wins, and
                // in gamePlayNucleo each stage spans two lives. For example, 10 hearts and 5 lives
                // test 5 <= 2 (no), 5 <= 4 (no), then 5 <= 6 (yes), giving sprite_v[1]. Above max
                // minus 2 the sprite is left as it was.
                if (nextExitHeart_v <= maxCoracoes_v - 8)
                {
                    spriteDano_v.sprite = sprite_v[3];
                }
                else
                    if (nextExitHeart_v <= maxCoracoes_v - 6)
                    {
                        spriteDano_v.sprite = sprite_v[2];
                    }
                    else
                        if (nextExitHeart_v <= maxCoracoes_v - 4)
                        {
                            spriteDano_v.sprite = sprite_v[1];
                        }
                        else
                            if (nextExitHeart_v <= maxCoracoes_v - 2)
                            {
                                spriteDano_v.sprite = sprite_v[0];
                            }
        }

        if (Application.loadedLevelName == "gamePlay")
        {
            // gamePlay uses odd offsets instead. Reaching the heaviest stage also stops the
            // animation on the olhoDown object and destroys it together with its activeScr.
            if (nextExitHeart_v <= maxCoracoes_v - 7)
            {
                spriteDano_v.sprite = sprite_v[3];
                if (GameObject.FindWithTag("olhoDown"))
                {
                    Animation a = GameObject.FindWithTag("olhoDown").GetComponent<Animation>();
                    if (a)
                    {
                        a.Stop();
                        Destroy(a.GetComponent<activeScr>());
                        Destroy(a);
                    }
                }
            }
            else
                if (nextExitHeart_v <= maxCoracoes_v - 5)
                {
                    spriteDano_v.sprite = sprite_v[2];
                }
                else
                    if (nextExitHeart_v <= maxCoracoes_v - 3)
                    {
                        spriteDano_v.sprite = sprite_v[1];
                    }
                    else
                        if (nextExitHeart_v <= maxCoracoes_v - 1)
                        {
                            spriteDano_v.sprite = sprite_v[0];
                        }
        }
        
    }
    IEnumerator transitionForaNucleo_f()
    {
        main_s.getWaveC_f(mainData.getDifficulty_f()).save_f();
        // The wave counter for the current difficulty is saved first. Time.timeScale 0.3 slows the
        // scaled waits, so each 0.5 second wait lasts about 1.67 real seconds before the fade, and
        // again before gamePlayNucleo loads.
        Time.timeScale = 0.3f;
        yield return new WaitForSeconds(0.5f);
        fade_f();
        yield return new WaitForSeconds(0.5f);
        Application.LoadLevel("gamePlayNucleo");
    }
    void fade_f()
    {
        GameObject g = Instantiate(fade_v) as GameObject;
        g.transform.parent = GameObject.Find("Canvas").transform;
        g.transform.localPosition = Vector3.zero;
        g.GetComponent<Image>().color = new Color(1, 1, 1, 0);
        Color c = Color.white;
        c.a = 0;
        mainData_s.setLifeEsfera_f(0);
        fadeImage fImg = g.GetComponent<fadeImage>();
        fImg.enabled = false;
        fImg.force = 0.1f;
        fImg.enabled = true;
        g.GetComponent<Image>().color = c;
        fImg.escurecer_f();
        fImg.force = 0.05f;
    }
    void destroyAllEnemies_f()
    {
        if (!mainData.getDestroyAllEnemies_f()) mainData.setDestroyAllEnemies_f(true);
        if (perfectHitEnd_v)
        {
        }
    }
    IEnumerator exitHeart_f()
    {
        // The flag passed to setLastHitTumorDumal_f is true only when exactly one life remains
        // after this hit.
        if (nextExitHeart_v == 1)
        {
            mainData.setLastHitTumorDumal_f(true);
        }
        else
        {
            mainData.setLastHitTumorDumal_f(false);
        }
        if (nextExitHeart_v <= 0)
        {
            // Clamping to 0 keeps the heart index below in range when life runs out, so heart 0
            // still blinks.
            nextExitHeart_v = 0;

            if (Application.loadedLevelName == "gamePlay")
            {
                StartCoroutine(transitionForaNucleo_f());
            }
            if (Application.loadedLevelName == "gamePlayNucleo")
            {
                PlayerPrefs.SetInt("end", 1);
                main_s.ultimaTransicaoDoJogo_f(explosionEnding_v.gameObject, fade_v.gameObject);
                destroyAllEnemies_f();
            }
        }

        Image coracao = coracoes_v[nextExitHeart_v].transform.GetChild(0).GetComponent<Image>();
        Image coracao2 = coracoes_v[nextExitHeart_v].transform.GetChild(1).GetComponent<Image>();
        // Eight on-off cycles of 0.09 + 0.09 seconds blink the heart for about 1.44 scaled
        // seconds. The sphere and damage sprites flash red with it only while some life remains.
        for (int i = 0; i < 8; i++)
        {
            coracao.enabled = false;
            coracao2.enabled = false;
            if (esferaSprite_v && nextExitHeart_v > 0)
            {
                esferaSprite_v.color = Color.white;
                spriteDano_v.color = Color.white;
            }

            yield return new WaitForSeconds(0.09f);
            coracao.enabled = true;
            coracao2.enabled = true;
            if (esferaSprite_v && nextExitHeart_v > 0)
            {
                esferaSprite_v.color = Color.red;
                spriteDano_v.color = Color.red;
            }
            yield return new WaitForSeconds(0.09f);
        }
        // The lost heart ends hidden. After 3 more seconds, showLife_v turns false and Update
        // begins fading the row out.
        coracao.enabled = false;
        coracao2.enabled = false;
        if (esferaSprite_v)
        {
            esferaSprite_v.color = Color.white;
        }
        if (spriteDano_v)
        {
            spriteDano_v.color = Color.white;
        }
        yield return new WaitForSeconds(3f);
        showLife_v = false;
    }
    public void setShowLife_v(bool evt)
    {
        showLife_v = evt;
    }
    void Update()
    {
        if (showLife_v)
        {
            for (int i = 0; i < coracoes_v.Length; i++)
            {
                Image coracao = coracoes_v[i].transform.GetChild(0).GetComponent<Image>();
                Image coracao2 = coracoes_v[i].transform.GetChild(1).GetComponent<Image>();
                Image coracao_folder = coracoes_v[i].transform.parent.GetComponent<Image>();
                // Alpha is read from each heart's first image and copied to its second image and
                // its parent. It rises 0.2 per frame, so a heart is fully visible after five
                // frames, at a rate tied to frame rate.
                if (coracao.color.a < 1)
                {
                    Color c = coracao.color;
                    c.a += 0.2f;
                    coracao.color = c;
                    coracao2.color = c;
                    coracao_folder.color = c;
                }
            }
        }
        else
        {
            for (int i = 0; i < coracoes_v.Length; i++)
            {
                Image coracao = coracoes_v[i].transform.GetChild(0).GetComponent<Image>();
                Image coracao2 = coracoes_v[i].transform.GetChild(1).GetComponent<Image>();
                Image coracao_folder = coracoes_v[i].transform.parent.GetComponent<Image>();
                // Fading out at 0.1 per frame takes about ten frames. The object deactivates as
                // soon as any heart reports alpha 0 or less.
                if (coracao.color.a > 0)
                {
                    Color c = coracao.color;
                    c.a -= 0.1f;
                    coracao.color = c;
                    coracao2.color = c;
                    coracao_folder.color = c;
                }
                else
                {
                    gameObject.active = false;
                }
            }
        }
    }
}
