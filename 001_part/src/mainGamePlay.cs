/*
 * Runs one gameplay scene. Awake and Start load saved MP, PP, skills and the difficulty-specific
 * wave controller, and Start then starts a coroutine that begins waves after any fade has cleared.
 * While playing, other scripts call in to change MP, fill or empty the PP bar, spawn enemies by
 * numeric id, open or close the pause panels and end the run. Update rolls the on-screen MP
 * counter toward the real value. OnGUI draws the mode picker, debug labels and a countdown that
 * re-enables the item controller. Several flows rely on the mode number and on Time.timeScale,
 * which the panels and game over set to 0.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class mainGamePlay : MonoBehaviour
{
    public float timeScale_v = 1;
    public Animation AnPiscadaVermelhaMpCounterHeall_v;
    public Animator mpHeallAnt_v;
    public GameObject instrGamePlay_v;
    public upgradeAvaliable upgradeAvaliable_s;
    private achievments achievments_s;
    public itemControle instrItemC_s;
    public mainNucleo mainNucleo_s;
    public waveControll[] waveC_s;
    public string versao;
    public bool mobile_v;
    public bool noGUI_v;
    public bool instruindo_v;
    private bool hyperAttackLoaded_v;
    public inputManager inputManager_s;
    public mainData mainData_s;
    /// <summary>
    /// Per-id spawn cap. It is indexed by the same enemy id as enemies_v, enemiesCount_v,
    /// timeStartEnemies_v and enemiesStartPosition_v.
    /// </summary>
    public int[] maxEnemies_v;
    /// <summary>
    /// Per-id count of spawns requested by addEnemie_f. A negative entry is reset to 0 on the next
    /// addEnemie_f call for that id.
    /// </summary>
    public int[] enemiesCount_v;
    public int[] timeStartEnemies_v;
    public int[] numMaxEnemies_v;//para elementos com distince color
    public float[] ajustTimeApearEnemie_v;
    public Vector3[] enemiesStartPosition_v;
    public UnityEngine.UI.Text[] precoStompy_v;
    public int goldySecondsStart;
    public float maxVolume_v;
    public static int frameRate;
    public musicPlayRandom music_s;
    public GameObject[] enemies_v;
    /// <summary>
    /// Optional alternate prefab per id. When an entry is set, addObject uses it instead of the
    /// normal prefab about half the time.
    /// </summary>
    public GameObject[] enemiesEs_v;//para elementos com distince color
    public waveCounterBarr waveCounter_s;
    public GameObject objInativadorDeControle_v;
    public GameObject screenRed_v;
    public GameObject gameOver_v;
    public SpriteRenderer instrucoes_v;
    public GameObject updateSkills_v;
    public GameObject updateSkillsSombra_v;
    public GameObject addEnemie_v;
    private player player_s;
    public GameObject objsActiveOnMobile_v;
    public Text txtMpCount_v;
    private Animator txtMpCountAnt_v;
    public int fpsLimit_v = 60;
    public float alturaMpLimit_v = 13;
    public Transform barrPPScale_v;
    /// <summary>
    /// Static copy of the planet transform, assigned in Awake so other code can reach it without a
    /// scene lookup.
    /// </summary>
    public static Transform planeta;
    public bool blockGUI_v;
    private Transform planeta_t;

    /// <summary>
    /// PP cap for the current difficulty, kept before any saved override replaces maxPPBarr_a.
    /// </summary>
    float maxPPBarrBase_v = 60;
    /// <summary>
    /// Number of setPp_f calls needed to fill the PP bar from empty.
    /// </summary>
    float maxPPBarr_a = 60;
    float maxPPBarrBaseR_v;
    /// <summary>
    /// PP cap table indexed by difficulty 0, 1 and 2.
    /// </summary>
    private float[] maxPPBarr_v;
    Vector3[] ps;
    /// <summary>
    /// Real MP value. mp_text below is the number shown, which Update moves toward this one.
    /// </summary>
    int mp_v;
    float pp_v;
    string txtMusicText = "Music On";
    float maxBarrScale_v;
    public audios audio_s;
    private waveControll wave_s;
    int countMpNucleoBomby_v;
    int mp_text;
    private GameObject fade_v;
    bool zerou_v;
    private changeIdiomaStatic idStatic;
    /// <summary>
    /// Exposed through get/setPassandoDeWave_f. Those methods' doc comments describe it as whether
    /// PP is in use.
    /// </summary>
    private bool passandoDeWave_v;
    private bool fazendoSUHA_v;
    private Vector3 positionEnemieRespawn_v;
    /// <summary>
    /// True while addObjectCarrierR_f is counting. It keeps a second carrier timer from starting.
    /// </summary>
    private bool cromoReaparecendo_v;
    /// <summary>
    /// Seconds counted toward the next carrier spawn. gameOver_f saves it so the next run resumes
    /// from it.
    /// </summary>
    private int countGoldy;
    public AudioSource music_v;
    public int mode_v;
    /// <summary>
    /// OnGUI calls left before instrItemC_s is re-enabled.
    /// </summary>
    int countInstr;
    public static bool showFps = false;
    /// <summary>
    /// True for 2.5 seconds after a "not enough MP" warning, so repeated warnings are suppressed.
    /// </summary>
    private bool timeNotiSemMp_v = false;

    //GET E SET
    public int getCountMpNucleoBomby_f()
    {
        return countMpNucleoBomby_v;
    }
    public void addCountMpNucleoBomby_f(int value_a)
    {
        countMpNucleoBomby_v += value_a;
    }
    public UnityEngine.UI.Text getPrecoStompy_f()
    {
        // Returns one price label per difficulty, indexed by the current difficulty.
        return precoStompy_v[mainData.getDifficulty_f()];
    }
    public waveControll getWaveC_f(int num)
    {
        return waveC_s[num];
    }

    /// <summary>
    /// Starts the final ending sequence. The coroutine stores fade_a, which fade_f needs.
    /// </summary>
    public void ultimaTransicaoDoJogo_f(GameObject explosionEnding_v, GameObject fade_a)
    {
        StartCoroutine(transitionNucleo_f(explosionEnding_v, fade_a));
    }

    /// <summary>
    /// Marks the ending and adds a slow camera at 0.6. After 2 seconds it spawns the explosion at
    /// the origin and plays the final camera animation. After 8.4 more seconds it starts a fade,
    /// and 2 seconds later it loads the "ending" scene. WaitForSeconds uses scaled time, so these
    /// delays stretch if timeScale is lowered.
    /// </summary>
    private IEnumerator transitionNucleo_f(GameObject explosionEnding_v, GameObject fade_a)
    {
        fade_v = fade_a;
        mainData.setEnding_f(true);
        cameraLenta cl = gameObject.AddComponent<cameraLenta>();
        cl.vel = 0.6f;
        yield return new WaitForSeconds(2);
        Instantiate(explosionEnding_v, Vector3.zero, Quaternion.identity);
        Camera.main.transform.parent.animation.Play("cameraAnimFinal");
        yield return new WaitForSeconds(8.4f);
        fade_f(0.02f);
        yield return new WaitForSeconds(2);
        Application.LoadLevel("ending");
    }

    /// <summary>
    /// Creates a fade overlay under the scene's "Canvas" from fade_v. fade_v is only assigned in
    /// transitionNucleo_f, so calling this method first requires that sequence to have run. It also
    /// sets the sphere life to 0.
    /// </summary>
    public void fade_f(float force)
    {
        GameObject fade_t = Instantiate(fade_v) as GameObject;
        fade_t.transform.parent = GameObject.Find("Canvas").transform;
        fade_t.transform.localPosition = Vector3.zero;
        fade_t.GetComponent<Image>().color = new Color(1, 1, 1, 0);
        Color colorScreenRed = Color.white;
        colorScreenRed.a = 0;
        mainData_s.setLifeEsfera_f(0);
        fadeImage fadeImage_s = fade_t.GetComponent<fadeImage>();
        // Disables and re-enables fadeImage around the force change so the component restarts with
        // the new value.
        fadeImage_s.enabled = false;
        fadeImage_s.force = force;
        fadeImage_s.enabled = true;
        fade_t.GetComponent<Image>().color = (colorScreenRed);
        fadeImage_s.escurecer_f();

        // Sets force to 0.05 after escurecer_f has been called with the requested force.
        fadeImage_s.force = 0.05f;
    }

    /// <summary>
    /// Moves the displayed MP one unit per frame toward mp_v and pulses the counter on each step.
    /// Example: shown 45 and real 50 takes five frames with five pulses. Upward gaps over 200 jump
    /// straight to the value with no pulse, while downward changes always step one per frame.
    /// </summary>
    void Update()
    {
        if (mp_text > mp_v)
        {
            mp_text--;
            anMpText_f();
        }
        if (mp_text < mp_v)
        {
            if (mp_v - mp_text > 200)
            {
                mp_text = mp_v;
            }
            else
            {
                mp_text++;
                anMpText_f();
            }
        }

        // Writes the counter every frame with at least three digits, so any text set elsewhere is
        // replaced here on the next frame.
        txtMpCount_v.text = mp_text.ToString("000");
    }

    /// <summary>
    /// Flashes the counter red, then plays whichever of the two heal states is not current. This
    /// way a call made during the effect starts a state instead of re-playing the current one.
    /// </summary>
    public void animMpHeall_f()
    {
        AnPiscadaVermelhaMpCounterHeall_v.Play();
        if (mpHeallAnt_v.GetCurrentAnimatorStateInfo(0).IsName("mpHeall"))
        {
            mpHeallAnt_v.Play("mpHeall 0");
        }
        else
        {
            mpHeallAnt_v.Play("mpHeall");
            AnPiscadaVermelhaMpCounterHeall_v.Play();
        }
    }

    /// <summary>
    /// Uses the same two-state alternation as animMpHeall_f for the per-step scale pulse of the MP
    /// counter.
    /// </summary>
    void anMpText_f()
    {
        if (txtMpCountAnt_v.GetCurrentAnimatorStateInfo(0).IsName("numScale"))
        {
            txtMpCountAnt_v.Play("numScale 0");
        }
        else
        {
            txtMpCountAnt_v.Play("numScale");
        }
    }

    public achievments getAchievments_f()
    {
        return achievments_s;
    }

    void Awake()
    {
        // Clears the global destroy-all-enemies flag at the start of each scene load.
        mainData.setDestroyAllEnemies_f(false);

        txtMpCount_v = GameObject.Find("txtMpCount").GetComponent<Text>();
        txtMpCountAnt_v = txtMpCount_v.GetComponent<Animator>();
        achievments_s = GetComponent<achievments>();
        maxPPBarr_v = new float[3];
        maxPPBarr_v[0] = 35;
        maxPPBarr_v[1] = 50;
        maxPPBarr_v[2] = 110;
        // Picks the PP cap by difficulty. For example, difficulty 1 gives 50 fills to a full bar.
        maxPPBarr_a = maxPPBarr_v[mainData.getDifficulty_f()];
        // Activates only the wave controller for the current difficulty and keeps it as wave_s for
        // all wave calls.
        getWaveC_f(mainData.getDifficulty_f()).gameObject.active = true;
        wave_s = getWaveC_f(mainData.getDifficulty_f());
        mode_v = mainData.getMode_f();
        // The hub label in OnGUI stays hidden until showHub_f toggles this flag.
        blockGUI_v = true;
        mainData_s.loadSkills_f();
        mainData_s.loadMp_f();
        mainData_s.loadPp_f();
        mainData_s.loadInputs_f();

        pp_v = mainData_s.getPP_f();
        mp_v = mainData_s.getMP_f();
        player_s = GameObject.FindWithTag("Player").GetComponent<player>();
        ps = new Vector3[8];
        planeta_t = GameObject.FindWithTag("planeta").transform;
        // Start later sets timeScale to 1, so this value holds only until then. Closing a panel
        // restores timeScale_v.
        Time.timeScale = timeScale_v;
        Physics.IgnoreLayerCollision(2, 9, true);
        planeta = planeta_t;

        if (mobile_v)
        {
            objsActiveOnMobile_v.gameObject.active = true;
        }

        // Keeps the difficulty default before a nonzero saved cap replaces the active cap. A saved
        // value of 0 means no override.
        maxPPBarrBase_v = maxPPBarr_a;

        if (mainData_s.loadPorcentMaxBarPP_f() != 0)
        {
            maxPPBarr_a = mainData_s.loadPorcentMaxBarPP_f();
        }

        // Makes the instructions sprite visible at scene start.
        instrucoes_v.renderer.enabled = true;
    }

    public player getPlayer_f()
    {
        return player_s;
    }

    //seta a quantidade de maxEnemies de um numero de inimigo
    public void setMaxEnemies_f(int numEnemie, int maxEnemie)
    {
        maxEnemies_v[numEnemie] = maxEnemie;
    }

    //chama a coroutine de adcionar inimigos iniciais
    public void addEnemieInitial_f()
    {
        StartCoroutine(addInitialEnemies_f());
    }

    //planeta olha para o alvo "target"
    public static Transform rotationLook_f(Transform alvo, Transform target)
    {
        Quaternion lookRotation;
        Vector3 direction = (target.position - alvo.position);
        lookRotation = Quaternion.FromToRotation(-1 * alvo.up, direction) * alvo.rotation;
        alvo.rotation = lookRotation;
        return alvo;
    }

    //seta o estado do inicio do jogo se esta em tutorial
    public void setInstuindo_f(bool evt)
    {
        instruindo_v = evt;
        if (!evt)
        {
            music_s.enabled = true;
        }
    }

    //retorna o estado se esta em tutorial
    public bool getInstuindo_f()
    {
        return instruindo_v;
    }

    //controla uma musica curta de efeito
    public void temaCurto_f(int num, float volP)
    {
        GameObject.FindWithTag("temaCurto").GetComponent<temaCurto>().action_f(num, volP);
    }
    //abre ou fecha menu de atualizações
    public void showUpdateSkills_f(int aba)
    {
        if (GameObject.FindWithTag("instr"))
        {
            return;
        }
        PlayerPrefs.SetInt("primeiroMenuGamePlay", 1);
        if (getInstuindo_f())
        {
            return;
        }
        if (addEnemie_v.active)
        {
            return;
        }

        if (GameObject.FindWithTag("confirma"))
        {
            return;
        }
        // Closing restores timeScale_v, not 1.
        if (updateSkills_v.active)
        {
            updateSkills_v.active = false;
            updateSkillsSombra_v.active = false;
            Time.timeScale = timeScale_v;
            music_s.source_v.volume = mainData.getLoadVolumeMusic_f();
        }
        else
        {
            updateSkills_v.active = true;
            updateSkillsSombra_v.active = true;
            Time.timeScale = 0;
            music_s.source_v.volume = mainData.getLoadVolumeMusic_f();
            // A nonzero tab disables the item controller, opens that tab and sets countInstr to
            // 200 OnGUI calls. OnGUI re-enables the controller when the count runs out.
            if (aba != 0)
            {
                if (instrItemC_s)
                {
                    instrItemC_s.enabled = false;
                    countInstr = 3 * 60 + 20;
                    updateSkills_v.GetComponent<controleDeAbas>().changeLabel_f(aba);
                }
            }
        }
    }

    /// <summary>
    /// Toggles the add-enemy panel. It works only outside modes 0 and 2, outside tutorial, and
    /// while the upgrade panel is closed. Opening it pauses time and halves the music volume.
    /// </summary>
    public void showAddEnemie_f()
    {
        if (mode_v == 0 || mode_v == 2)
        {
            return;
        }
        if (getInstuindo_f())
        {
            return;
        }
        if (updateSkills_v.active)
        {
            return;
        }
        if (addEnemie_v.active)
        {
            addEnemie_v.active = false;
            Time.timeScale = timeScale_v;
            music_s.source_v.volume = mainData.getLoadVolumeMusic_f();
        }
        else
        {
            addEnemie_v.active = true;
            Time.timeScale = 0;
            music_s.source_v.volume = mainData.getLoadVolumeMusic_f() * 0.5f;
        }
    }

    void Start()
    {
        if (Application.loadedLevelName == "gamePlay")
        {
            // In the "gamePlay" scene the first carrier timer target is 3 seconds shorter.
            goldySecondsStart -= 3;
        }
        mainData_s.checkAllEnableNumUpgrades_f();
        upgradeAvaliable_s = updateSkills_v.GetComponent<upgradeAvaliable>();
        upgradeAvaliable_s.Start();
        // Records the full bar width before the bar is resized to the saved PP. setPp_f uses this
        // width as the 100% mark.
        maxBarrScale_v = barrPPScale_v.transform.localScale.x;
        barrPPScale_v.transform.localScale = new Vector3(mainData_s.loadPp_f(), barrPPScale_v.transform.localScale.y, barrPPScale_v.transform.localScale.z);

        //setar fps máxima
        QualitySettings.vSyncCount = 0;
        Application.targetFrameRate = fpsLimit_v;

        //verificar os parametros de gamePlay
        if (Application.loadedLevelName != "gamePlayNucleo")
        {
            // Scene name decides the mode: "gamePlayNucleo" always uses wave mode 2, and elsewhere
            // noGUI skips the OnGUI picker by forcing mode 1.
            if (noGUI_v)
            {
                mode_v = 1;
            }
        }
        else
        {
            mode_v = 2;
        }
        setValueMP_f(mainData_s.loadMp_f());
        Time.timeScale = 1;
        // Started by name with an argument of 3, giving 3 seconds of extra delay after the fade
        // clears.
        StartCoroutine("watStartWave_f", 3);
        // Syncs the shown value so the counter does not roll up from 0 at scene start.
        mp_text = mp_v;
    }

    public GameObject getGameOver_f()
    {
        return gameOver_v;
    }

    /// <summary>
    /// Starts game over. It saves stats, slows the camera and shows the red screen, and 0.35
    /// seconds later endGameOver_f shows the game-over panel and sets timeScale to 0.
    /// </summary>
    public void gameOver_f()
    {
        stats.saveStats_f();
        cameraLenta cl = gameObject.AddComponent<cameraLenta>();
        StartCoroutine(endGameOver_f());
        screenRed_v.gameObject.active = true;

        //salva o coracao se tiver no modo infinito
        if (mainData_s.loadCoracao_f() == 1)
        {
            if (mainData.getResistenciaNum_f() >= 1 && mainData.getChildNum_f() == 0)
            {
                mainData.setChildNum_f(1);
                mainData_s.saveResistencia_f();
                print("Adiciona um escudo");

            }
            else
            {

                mainData_s.saveCoracao_f(2);
                print("Adiciona um coracao");
            }
        }

        // Keeps carrier timer progress so addObjectCarrierR_f resumes from it next run.
        mainData_s.saveCountGoldy_f(countGoldy);
        // In hardcore mode all saved data is deleted, then the hardcore flag is set again after
        // the wipe.
        if (mainData.getHardCoreMode_f())
        {
            mainData_s.deleteData_f();
            mainData.setHardCoreMode_f(true);
        }

    }

    /// <summary>
    /// verifica se o modo gameover esta ativo
    /// </summary>
    /// <returns>caso esteja retorna true</returns>
    public bool getScreeRedActive_f()
    {
        return screenRed_v.gameObject.active;
    }

    IEnumerator endGameOver_f()
    {
        yield return new WaitForSeconds(0.35f);
        gameOver_v.active = true;
        Time.timeScale = 0;
    }

    /// <summary>
    /// Obtem a quantidade de Mp
    /// </summary>
    /// <returns>int evento de mp</returns>
    public int getMp_f()
    {
        return mp_v;
    }

    /// <summary>
    /// obtem o Pp
    /// </summary>
    /// <returns>Float valor de pp</returns>
    public float getPp_f()
    {
        return pp_v;
    }

    /// <summary>
    /// Adds evt to MP, which may be negative. When ach is true it also counts a stat and shows
    /// notification 2. It then re-checks which upgrades are affordable.
    /// </summary>
    public void setMp_f(int evt, bool ach)
    {
        if (ach)
        {
            stats.incremmentMp_f(1);
            achievments_s.notificacaoAch_f(2, null);
        }
        mp_v += evt;
        // The tutorial hint fires the first time MP reaches exactly 4.
        if (mp_v == 4)
        {
            if (getTutorial_f() < 1)
            {
                setTutorial_f(1);
                instrGamePlay_f(2);
            }

        }
        string mpString_a = mp_v.ToString("000");
        mp_v = int.Parse(mpString_a);
        checkUpgradeAvaliable_f();
    }

    /// <summary>
    /// seta o limite de Mp na onda
    /// </summary>
    public void setMpWave_f()
    {
        wave_s.addMaxMpCounter_f(1);
        waveCounter_s.changeBarrValue_f();
    }
    /// <summary>
    /// seta o valor atual de Mp
    /// </summary>
    /// <param name="value">valor em int de mp</param>
    public void setValueMP_f(int value)
    {
        mp_v = value;
        string mpString_a = mp_v.ToString("000");
        txtMpCount_v.text = mpString_a;
    }

    /// <summary>
    /// verifica se tem mp suficiente para liberar algum botão de upgrade
    /// </summary>
    public void checkUpgradeAvaliable_f()
    {
        upgradeAvaliable_s.check_f();
    }

    /// <summary>
    /// Verifica se existe maxEnemies de um determinado tipo setado no objeto, diferente de existencia momentanea
    /// </summary>
    /// <param name="enemie">id do inimigo</param>
    /// <returns>true caso exista um maxEnemies para o tipo de id setado</returns>
    public bool checkEnemieInFixos_f(int enemie)
    {
        bool enemieInFixo = false;
        if (maxEnemies_v[enemie] > 0)
        {
            enemieInFixo = true;
        }
        return enemieInFixo;
    }

    public void setZerou_f(bool evt)
    {
        zerou_v = evt;
    }

    /// <summary>
    /// zera todos os tipos de inimigos setados
    /// </summary>
    public void zeraMaxEnemies_f()
    {
        if (zerou_v)
        {
            return;
        }
        if (mode_v != 2)
        {
            return;
        }
        int exceptNum = -1;
        // && binds tighter than ||, so the nucleus check applies only to the 22/23 tests. The two
        // Find checks work even without a nucleus.
        if (mainNucleo_s != null && (checkEnemieInFixos_f(22) || wave_s.checkEnemieInEventual_f(22) || checkEnemieInFixos_f(23) || wave_s.checkEnemieInEventual_f(23)) || GameObject.Find("iAtomic") || GameObject.Find("iBombing"))
        {
            exceptNum = 11;
            print("execao");
        }
        if (exceptNum != -1)
        {
            print("zera");
        }
        for (int i = 0; i < maxEnemies_v.Length; i++)
        {
            if (i != exceptNum)
            {
                maxEnemies_v[i] = 0;

            }
        }

        zerou_v = true;
    }

    /// <summary>
    /// verificar se existe algum inimigo no stage
    /// </summary>
    /// <returns>true caso exista um inimigo no vetor de countMn</returns>
    public bool checkEnemiesInStage_f()
    {
        bool enemieInStage = false;
        for (int i = 0; i < enemiesCount_v.Length; i++)
        {
            if (enemiesCount_v[i] > 0)
            {
                enemieInStage = true;
            }
        }
        return enemieInStage;
    }

    /// <summary>
    /// obtem o pp máximo
    /// </summary>
    /// <returns>float valor de pp Máximo</returns>
    public float getMaxPPBarr_f()
    {
        return maxPPBarr_a;
    }
    public float getMaxPPBarrBase_f()
    {
        return maxPPBarrBase_v;
    }
    public float getMaxPPBarrBaseR_f()
    {
        return maxPPBarrBaseR_v;
    }

    /// <summary>
    /// seta o valor de maxPpBarr
    /// </summary>
    /// <param name="evt">valor em float de pp Máximo</param>
    public void setMaxPPBarr_f(float evt)
    {
        maxPPBarr_a = evt;
    }

    /// <summary>
    /// método que adiciona Pp;
    /// </summary>
    public void setPp_f()
    {
        Vector3 barrPPset = barrPPScale_v.transform.localScale;

        barrPPset.x += maxBarrScale_v / maxPPBarr_a;
        if (barrPPset.x >= maxBarrScale_v)
        {
            setHyperAttackLoaded_f(true);
            barrPPScale_v.gameObject.GetComponent<Animator>().Play("piscaBarra");
            barrPPset.x = maxBarrScale_v;
            StartCoroutine(tremeBarr_f());
        }
        else if (idStatic != null)
        {
            if (idStatic.GetComponent<Text>().text != string.Empty)
            {
                idStatic.enabled = false;
                idStatic.GetComponent<Text>().text = string.Empty;
            }
        }

        barrPPScale_v.transform.localScale = barrPPset;
        pp_v = barrPPScale_v.transform.localScale.x;
    }

    //A bara de PP tremi
    IEnumerator tremeBarr_f()
    {
        Animation an = barrPPScale_v.transform.parent.GetComponent<Animation>();
        an.Play();
        if (an.transform.Find("suhaText"))
        {
            idStatic = an.transform.Find("suhaText").GetComponent<changeIdiomaStatic>();
            idStatic.enabled = true;
        }

        yield return new WaitForSeconds(3);
        an.Stop();
        // The rotation is reset to identity once the shake animation is stopped.
        an.transform.rotation = Quaternion.identity;
        an.transform.localScale = new Vector3(1, 1, 1);
        if (idStatic != null)
        {
            idStatic.enabled = false;
            idStatic.GetComponent<Text>().text = string.Empty;
        }
    }

    /// <summary>
    /// seta o estado do pp
    /// </summary>
    /// <param name="evt">boleano de estado de pp</param>
    public void setHyperAttackLoaded_f(bool evt)
    {
        hyperAttackLoaded_v = evt;
    }

    /// <summary>
    /// obtem estado de pp
    /// </summary>
    /// <returns>true caso esteja cheio o pp</returns>
    public bool getHyperAttackLoaded_f()
    {
        return hyperAttackLoaded_v;
    }
    /// <summary>
    /// obtem estado se pp esta sendo usado ou não
    /// </summary>
    /// <returns>true caso esteja sendo usado pp no momento</returns>
    public bool getPassandoDeWave_f()
    {
        return passandoDeWave_v;
    }

    /// <summary>
    /// seta se pp esta sendo usado ou não
    /// </summary>
    /// <param name="evt">true caso esteja sendo usado</param>
    public void setPassandpDeWave_f(bool evt)
    {
        passandoDeWave_v = evt;
    }
    /// <summary>
    /// Obtem estado se esta sendo feito um Special Ultimate Hyper Magical Attack
    /// </summary>
    /// <returns>true caso esteja sendo feito o SUHA</returns>
    public bool getFazendoSUHA_f()
    {
        return fazendoSUHA_v;
    }

    /// <summary>
    /// seta se esta sendo feito o Special Ultimate Hyper Magical Attack
    /// </summary>
    /// <param name="evt">true caso esteja sendo feito o SUHA</param>
    public void setFazendoSUHA_f(bool evt)
    {
        fazendoSUHA_v = evt;
    }

    /// <summary>
    /// zera a barra de pp
    /// </summary>
    public void zeraPP_f()
    {
        barrPPScale_v.gameObject.GetComponent<Animator>().Play("none");
        Vector3 barrPPset = barrPPScale_v.transform.localScale;
        barrPPset.x = .01f;
        barrPPScale_v.transform.localScale = barrPPset;
        hyperAttackLoaded_v = false;
        pp_v = 0;
        mainData_s.setPP_f(pp_v);
        if (idStatic != null)
        {
            if (idStatic.GetComponent<Text>().text != string.Empty)
            {
                idStatic.enabled = false;
                idStatic.GetComponent<Text>().text = string.Empty;
            }
        }
    }

    /// <summary>
    /// corrotina de adicinar os inimigos padrões gravados no jogo
    /// </summary>
    /// <returns></returns>
    IEnumerator addInitialEnemies_f()
    {
        yield return new WaitForSeconds(.1f);
        for (int i = 0; i < enemies_v.Length; i++)
        {
            for (int j = 0; j < maxEnemies_v[i]; j++)
            {
                addEnemie_f(i);
            }
        }
    }

    /// <summary>
    /// Adiciona Inimigo
    /// </summary>
    /// <param name="enemieNum"></param>
    public void addEnemie_f(int enemieNum)
    {
        if (mainNucleo_s != null)
        {
            if (maxEnemies_v[11] == 0)
            {
                if (enemieNum == 22 || enemieNum == 23)
                {
                    maxEnemies_v[11] = 2;
                }
            }
        }
        if (mode_v == 2)
        {
            wave_s.nextWave_f();
        }
        // A negative count is only reset to 0, and nothing spawns on this call.
        if (enemiesCount_v[enemieNum] < 0)
        {
            enemiesCount_v[enemieNum] = 0;
        }
        else if (enemiesCount_v[enemieNum] < maxEnemies_v[enemieNum])
        {
            enemiesCount_v[enemieNum]++;
            StartCoroutine(addObject(enemies_v[enemieNum], enemiesStartPosition_v[enemieNum], timeStartEnemies_v[enemieNum], enemieNum));
        }
    }

    /// <summary>
    /// Starts the carrier timer unless one is already running. Extra calls while it runs are
    /// ignored.
    /// </summary>
    public void addObjectCarrier_f(int se)
    {
        if (cromoReaparecendo_v)
        {
            return;
        }
        cromoReaparecendo_v = true;
        StartCoroutine("addObjectCarrierR_f", se);
    }

    public void endPowerUp_f()
    {
        addGoldyWaveMode_f(0);
    }
    /// <summary>
    /// Resumes from the saved seconds and counts one per second up to se. Example: saved 5 and se
    /// 12 waits 7 seconds, while a saved value of se or more spawns at once. It then clears and
    /// saves the counter and spawns id 17 with no delay.
    /// </summary>
    public IEnumerator addObjectCarrierR_f(int se)
    {
        countGoldy = mainData_s.loadCountGoldy_f();
        for (int i = countGoldy; i < se; i++)
        {
            yield return new WaitForSeconds(1f);
            countGoldy++;
        }
        countGoldy = 0;
        mainData_s.saveCountGoldy_f(0);
        StartCoroutine(addObject(enemies_v[17], enemiesStartPosition_v[17], 0, 17));
        cromoReaparecendo_v = false;
    }

    /// <summary>
    /// Adicionar um inimigo se existir uma subtag fixa
    /// </summary>
    /// <param name="enemieNum">int numero de inimigo</param>
    /// <param name="subTag">tipo de sub tag</param>
    public void addSpecificEnemie_f(int enemieNum, string subTag)
    {
        GameObject enemie_v = Instantiate(enemies_v[enemieNum], enemiesStartPosition_v[enemieNum], enemies_v[enemieNum].transform.rotation) as GameObject;
        enemie_v.GetComponent<myNum>().setMyNum_f(enemieNum);
        enemie_v.GetComponent<myNum>().setFixApear_f(true);
        enemie_v.GetComponent<tags>().tags_v[0] = subTag;
    }

    /// <summary>
    ///  corroutina que adiciona um object com o timmer setado no objeto
    /// </summary>
    /// <param name="obj">Gameobject do prefab</param>
    /// <param name="posicao">Posicao em vector3</param>
    /// <param name="seconds">tempo de espera em float</param>
    /// <param name="myNum">id do inimigo</param>
    public IEnumerator addObject(GameObject obj, Vector3 posicao, int seconds, int myNum)
    {
        if (enemiesEs_v[myNum] != null)
        {
            int r = Random.Range(0, 2);
            if (r == 0)
            {
                obj = enemiesEs_v[myNum];
            }
        }
        yield return new WaitForSeconds(seconds);
        GameObject cNormalEnemy = (GameObject)Instantiate(obj, posicao, obj.transform.rotation);
        cNormalEnemy.GetComponent<myNum>().setMyNum_f(myNum);
    }

    /// <summary>
    /// obtem o modo de gameplay em int
    /// </summary>
    /// <returns></returns>
    public int getMode_f()
    {
        return mode_v;
    }
    /// <summary>
    /// Each pass waits 1 second. If a "fade" object exists, a is set to 0 then incremented to 1, so
    /// the loop repeats. Once no fade exists, a becomes 3 and the loop ends. After that it waits
    /// tempo seconds before starting waves in wave mode and notifying in a nucleus scene.
    /// </summary>
    IEnumerator watStartWave_f(int tempo)
    {
        int a = 0;
        while (a < 2)
        {
            yield return new WaitForSeconds(1);

            if (GameObject.FindWithTag("fade"))
            {
                a = 0;
            }
            else
            {
                a = 2;
            }
            a++;
        }
        yield return new WaitForSeconds(tempo);
        if (mode_v == 2)
        {
            wave_s.start_f();
            addGoldyWaveMode_f(0);
        }
        if (mainNucleo_s)
        {
            GetComponent<notiLook>().action_f(-1);
        }
    }

    /// <summary>
    /// Starts waves and the carrier timer in wave mode. The timer ignores the call if one is
    /// already running.
    /// </summary>
    public void instrucoesExit_f()
    {
        if (mode_v == 2)
        {
            wave_s.start_f();
            addGoldyWaveMode_f(0);
        }
    }

    //gera os carrinhos adicionais no modo waves em determinado segundo.
    public void addGoldyWaveMode_f(int evt)
    {

        addObjectCarrier_f(goldySecondsStart + evt);
    }

    public void showHub_f()
    {
        blockGUI_v = !blockGUI_v;
    }

    public int getTutorial_f()
    {
        return PlayerPrefs.GetInt("tutorial");
    }
    public void setTutorial_f(int num)
    {
        PlayerPrefs.SetInt("tutorial", num);
    }

    public void updadeCurrentInstrucoes_f(int current)
    {
        instrGamePlay_v.GetComponent<gameplayInstr>().setCurrent_f(current);
    }

    /// <summary>
    /// Sets the instruction step even in the nucleus scene but only shows the panel elsewhere. It
    /// does nothing in hardcore mode or without an instruction object.
    /// </summary>
    public void instrGamePlay_f(int current)
    {
        if (!instrGamePlay_v)
        {
            return;
        }
        if (mainData.getHardCoreMode_f())
        {
            return;
        }
        instrGamePlay_v.GetComponent<gameplayInstr>().setCurrent_f(current);
        if (Application.loadedLevelName == "gamePlayNucleo")
        {
            return;
        }
        instrGamePlay_v.SetActive(true);
    }

    public static int getFrameRate()
    {
        return frameRate;
    }

    private static void setFrameRate(int evt)
    {
        frameRate = evt;
    }

    void OnGUI()
    {

        // FPS is measured and drawn only at normal speed, from smoothDeltaTime. For example,
        // 0.0167 gives 59.
        if (Time.timeScale == 1)
        {
            if (showFps)
            {
                setFrameRate((int)(1.0f / Time.smoothDeltaTime));
                GUI.Label(new Rect(Screen.width - 60, Screen.height - 30, 100, 100), "FPS - " + getFrameRate());
            }
        }

        // OnGUI can run several times per frame, so this countdown counts GUI events, not frames.
        if (countInstr > 0)
        {
            countInstr--;
        }
        else
        {
            if (instrItemC_s)
            {
                if (!instrItemC_s.enabled)
                {
                    instrItemC_s.enabled = true;
                }
            }
        }
        if (GameObject.Find("fade"))
        {
            return;
        }
        if (noGUI_v)
        {
            return;
        }
        // Mode 0 shows two 120×120 buttons side by side at the screen center: "Play Test" chooses
        // mode 1 and "Wave mode" chooses mode 2.
        if (mode_v == 0)
        {
            float btW_v = 120;
            float btH_v = 120;
            if (GUI.Button(new Rect((Screen.width / 2) - ((btW_v / 2) + (btW_v / 2)), (Screen.height / 2) - (btH_v), btW_v, btH_v), "Play Test"))
            {
                mode_v = 1;
                instrucoes_v.renderer.enabled = true;

            }
            if (GUI.Button(new Rect((Screen.width / 2) + ((btW_v / 2) - (btW_v / 2)), (Screen.height / 2) - (btH_v), btW_v, btH_v), "Wave mode"))
            {
                mode_v = 2;
                mainData_s.setWaveModeStarted_f(true);
                instrucoes_v.renderer.enabled = true;
            }
            return;
        }
        if (blockGUI_v)
        {
            return;
        }
        GUI.Label(new Rect((Screen.width - 170), (10), 200, 100), "Max pp barr: " + getMaxPPBarr_f());
    }

    private IEnumerator timeNotiSemMp_f()
    {
        timeNotiSemMp_v = true;
        yield return new WaitForSeconds(10f / 4);
        timeNotiSemMp_v = false;
    }
    /// <summary>
    /// Plays the "not enough MP" feedback, then ignores further calls for 2.5 seconds.
    /// </summary>
    public void naoTemMpSuficiente_f()
    {
        if (timeNotiSemMp_v)
        {
            return;
        }
        StartCoroutine("timeNotiSemMp_f");
        mpCouterAnimNewUpgrade mpCouterAnimNewUpgrade_s = GameObject.FindWithTag("mpCounter").GetComponent<mpCouterAnimNewUpgrade>();
        GameObject ins = GameObject.FindWithTag("mpCounterPiscaSemMp");
        ins.GetComponent<Animator>().Play("semMpSuficiente");
        mpCouterAnimNewUpgrade_s.action2_f();
    }
}
