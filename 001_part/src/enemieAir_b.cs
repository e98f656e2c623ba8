/*
 * Drives a flying enemy that hovers over a planet. Its movement forces go mostly to a separate
 * helper body, created by myPoint_f and followed by segue_s and rotationMirror_s, rather than to
 * its own rigidbody. Update does the per-frame work: it keeps the height toward alturaFlutua_v by
 * distance to the planet, detects when entry is done, runs sideways, checks for smashes from
 * above, and in the death state spins and decides when to explode. The ia1_v to ia8_v flags switch
 * behaviours, and timed loops (running, shots, the electric shield, boss attacks, direction flips)
 * are coroutines started and stopped by name, so those strings must match the method names. Hits
 * come in through OnTriggerEnter and the smash methods, which call perdeLife_f; that leads to
 * morre_f and finally explode_f, which spawns effects, drops items and destroys the object.
 */
using UnityEngine;
using System.Collections;

public class enemieAir_b : MonoBehaviour
{
    /// <summary>
    /// Collider names listed here still get the sideways push in OnTriggerEnter, but then skip
    /// damage and everything after it for that hit. An empty array blocks nothing.
    /// </summary>
    public string[] ignoreHitEvtName_v = new string[] { "smash" };
    /// <summary>
    /// Turn clips played on gr_v's legacy Animation. updateDirection_f plays no turn when the
    /// matching name is an empty string, which also leaves virado_v false.
    /// </summary>
    public string anNameViraDi_v = "enemieB_vira_es_di";
    public string anNameViraEs_v = "enemieB_vira_di_es";
    /// <summary>
    /// Base Animator state names for hit reactions. Each hit alternates anDano_v between the base
    /// name and the base name plus " 0", so both states must exist in the controller.
    /// </summary>
    public string anNameHitSmash_v = "hit";
    public string anNameHit_v = "hit";
    /// <summary>
    /// State that Update treats as idle: while the Animator is in it, parado_v is set and atack_v
    /// is cleared, except for ia4_v and ia6_v. The wave-29 branch of Awake replaces it with
    /// "dance".
    /// </summary>
    public string anNameStand_v = "fly";
    public string anNameEncostaChao_v = "preso";

    /// <summary>
    /// Two-element [min, max] ranges in seconds for Random.Range: the delay before startCorre_f
    /// begins a run and before stopCorre_f ends it. With {0.5, 4}, a run starts anywhere from 0.5
    /// to 4 seconds later.
    /// </summary>
    public float[] timeForStartCorre_v = new float[] { 0.5f, 4 };
    public float[] timeForStopCorre_v = new float[] { 1f, 4 };

    /// <summary>
    /// These are distances from the planet's centre to the helper point, or to this body before
    /// entry. Hovering starts at alturaFlutuaAlta_v and drops to alturaFlutuaBaixa_v after
    /// modifiqueAluraFlutua_f. Entry completes the first frame the distance is at or below
    /// alturaFlutuaBaixa_v. minAltura_v is the lower end of the IA2_f bob and the rest height after
    /// a volley.
    /// </summary>
    public float minAltura_v = 9.5f;
    public float alturaFlutuaBaixa_v = 11.65f;
    public float alturaFlutuaAlta_v = 23f;

    /// <summary>
    /// Applied once on planet contact: to this body through addForceDead_f when hurt (20000 × 0.018
    /// = 360), otherwise to the helper point × 10 × 0.018 (3600).
    /// </summary>
    public float forceKickTerra_v = 20000.0f;
    /// <summary>
    /// Descent force used by regulaAltura_f until entrataFeita_v is set; after entry,
    /// forceRegulaDesce_v takes over.
    /// </summary>
    public float forceRegulaEntradaDesce_v = 10000.0f;
    /// <summary>
    /// Working values that IA2_f lowers to 60% near either end of its bob. Awake keeps the
    /// originals in forceRegulaDesceR_v and forceRegulaSobeR_v so they can be restored.
    /// </summary>
    public float forceRegulaDesce_v = 20000.0f;
    public float forceRegulaSobe_v = 10000.0f;

    /// <summary>
    /// Knockback force for addForce_f. It is applied in full when the player is within 60% of
    /// maxDistance_v and at 30% beyond that.
    /// </summary>
    public float forceDanoR = 90000;

    /// <summary>
    /// Shots in one ia8_v volley before droppyCansado_f rests the enemy. Start lowers it to 4 on
    /// every difficulty except 2.
    /// </summary>
    private int quantidadeDeDisparosDroppyB_v = 5;
    /// <summary>
    /// Sideways escape force for ia8_v when the player comes within 6 units at rest height. Start
    /// raises it to 11200 on difficulty 2.
    /// </summary>
    private float velScapeDroppyB = 8000;

    /// <summary>
    /// Seconds girando_f keeps the flip colliders active after timeForFlip_v. giraIA6_f sets it to
    /// 4 and imediateFlip_f sets it to 2 before each run.
    /// </summary>
    private int waitTimeFlip_v = 4;


    public GameObject audioImmune_v;

    private achievments achievments_s;


    public GameObject geoMetria_v;

    /// <summary>
    /// Scripts enabled once, in the frame entry completes; an empty array is allowed.
    /// </summary>
    public MonoBehaviour[] scrEnableOnEntradaFeita_v;
    //---- componentes

    public versaoFortePorWave versaoPorcent_s;

    /// <summary>
    /// addHitEffect_f indexes this with values 0 to 4 (4 only for missiles hitting ia6_v), so those
    /// paths need at least five prefabs here.
    /// </summary>
    public GameObject[] hitEffect_v;
    public GameObject hitEffectStrong_v;
    public GameObject hitEffectSmash_v;
    public GameObject gr_v;
    public GameObject effectDeath_v;
    public GameObject effectDeath2_v;
    public GameObject centerPoint_v;
    public GameObject centerPoint2_v;
    public GameObject piscaIA5_v;
    public GameObject plataform_v;
    public GameObject kickJump_v;
    public GameObject colliderGira_v;

    public GameObject loadAttackBoss_v;
    public Transform pointAttackBoss_v;



    public GameObject loadStartAttackBolha_v;
    public GameObject bolhaCaida_v;

    /// <summary>
    /// Transform that spins on death and stun and that miraEmPlayer_f turns to aim.
    /// </summary>
    public Transform targetRotation_v;

    public dropItem dropItem_s;
    public segue segue_s;
    public rotationMirror rotationMirror_s;

    public Animator an_v;

    /// <summary>
    /// Index from the myNum component into mainGamePlay.enemiesCount_v; countEnemie_f skips the
    /// counters when it is 17.
    /// </summary>
    private int myNum_v;
    public int maxLife_v;
    public int life_v;

    /// <summary>
    /// Picks the local axis for death and stun spin: 0 is x, 1 is y, 2 is z. Any other value leaves
    /// targetRotation_v unspun.
    /// </summary>
    public int rotationAxis_v;

    public float gravidade_v;
    public float altura_v;
    public float velEscolhendoPosicao_v;
    public float maxDistance_v;

    /// <summary>
    /// Distance from the helper point to the Player. Update recomputes it every living frame and
    /// addForce_f reads it.
    /// </summary>
    public float distanciaColliderHit_v;

    public float vel_v;
    /// <summary>
    /// Copy of vel_v taken in Start, so defaultVel_f can undo setVel_f.
    /// </summary>
    private float velR_v;

    public Vector3 vlcy;

    /// <summary>
    /// Set once when the descent ends. Most AI, shooting and detection code does nothing until it
    /// is true.
    /// </summary>
    public bool entrataFeita_v;
    public bool atack_v;
    public bool levaDano_v;
    public bool ia1_v;
    public bool ia2_v;
    public bool ia3_v;
    public bool ia4_v;
    public bool ia5_v;
    public bool ia6_v;
    public bool ia7_v;
    public bool ia8_v;

    public bool droppyB2_v;

    public bool naoLevaSmash_v;

    public bool eisMinion_v;

    /// <summary>
    /// Arms the deadDown_v explosion in Update. It is set by planet contact while hurt, or by ap_d
    /// and ap_e hits on a boss minion.
    /// </summary>
    public bool habilitaKickTerraExplode_v;

    private bool blockCorre_v;
    private bool blockDirecao_v;
    private bool corre_v;
    private bool morre_v;
    private bool parado_v;
    private bool morreHitHamer_v;

    /// <summary>
    /// Only "di" is tested. "di" moves along transform.right, and any other value is handled as
    /// "es", moving along -transform.right.
    /// </summary>
    public string direcao_v;
    public string anDano_v;

    /// <summary>
    /// While true, each living Update zeroes this body's own velocity. Forces put on the body
    /// itself, rather than on the helper, therefore survive only during the 0.1 s window that
    /// zeraVelo_f opens on a hit.
    /// </summary>
    private bool zeraVRG_v;

    /// <summary>
    /// Multiplier on the descent force in regulaAltura_f. Start resets it to 1, and so does every
    /// frame at or below alturaFlutuaBaixa_v.
    /// </summary>
    private float velDownAir_v;

    /// <summary>
    /// Base for maxDistance_v. With the value 2 set in Start, distanceC1_f gives 1.6, distanceC2_f
    /// and distanceC3_f give 2, and distanceC4_f gives 4.
    /// </summary>
    private float maxDis;

    private float forceRegulaDesceR_v;
    private float forceRegulaSobeR_v;

    private float distanceMove_v;
    private float alturaFlutua_v;

    /// <summary>
    /// Starts as "n", which matches neither direction, so the first turn animation can play.
    /// updateDirection_f plays no turn while this equals direcao_v.
    /// </summary>
    private string lastDirecao_v;

    /// <summary>
    /// Set through setMinionBoss_f. When it is present, no helper point is created, addForce_f
    /// pushes nothing, and Update runs IA2_f.
    /// </summary>
    private enemieBossModfy minionBoss_s;
    private mainGamePlay main_s;

    private bateNoTeto bateTeto_s;

    private bool dance_v;
    private bool habilitaExplode_v;
    private bool acionadoD;
    private GameObject planeta_v;
    private GameObject player_v;
    private GameObject myPoint_v;
    private GameObject gr;
    private GameObject cameraSmash_v;

    private Quaternion rotationDeath_v;

    /// <summary>
    /// The two death motions chosen by perdeLife_f. For ia8_v, deadRigth_v is also a temporary
    /// stun, set by limitCombo_f and cleared by cancelDeadRigth_f; perdeLife_f ignores hits during
    /// it.
    /// </summary>
    private bool deadRigth_v;
    private bool deadDown_v;

    public GameObject shotPackageIA3_es_v;
    public GameObject shotPackageIA3_di_v;
    private GameObject shotPackageIA3_a;

    /// <summary>
    /// True during the shield phase of startProtegeIA5_f. The smash methods return early while it
    /// is set, and for ia5_v, OnTriggerEnter blocks the ground and air punch names.
    /// </summary>
    private bool protegido_v;
    private bool detectadoDi_v;
    private bool detectadoEs_v;
    /// <summary>
    /// While true, areaDetecao_f ignores detector updates, so the side chosen for the electric
    /// attack stays fixed.
    /// </summary>
    private bool attackingIA5_v;
    public GameObject eletricLoop_v;
    public GameObject eletricAttack_v;
    private GameObject eletricLoop_a;
    private GameObject audioEletricLoop_a;
    private GameObject eletricAttack_a;
    private Vector3 sclRaio_v;
    private segueInstantaneo sg_v;
    private GameObject loadAttackBoss_a;


    private string tempDir;
    private bool virado_v;
    private bool blockRun_v;

    /// <summary>
    /// Keeps ia4_v from running between stopCorreIA4_f and its release; startCorre_f won't set
    /// corre_v while it is true.
    /// </summary>
    private bool noCorre_v;

    private bool alterandoAlturaIA2_v;

    private bool blockBolhaCaida_v;

    private bool sobeDesceComport_v;

    private bool voaDireita;
    private bool voaEsquerda;
    public float distancePlaneta_v;




    public GameObject atackEnemieBEffect_v;
    private bool blockTrigger;
    /// <summary>
    /// Sign from the player's facing at the last trigger hit: 1 for "di", -1 otherwise.
    /// rodaSemMorrer_f reuses it for the stun drift.
    /// </summary>
    private int inverte;



    /// <summary>
    /// Smash-named triggers count only while this is true; it is set through setSmashEnable_f.
    /// </summary>
    private bool smashEnable_v;

    public float jumpSmashKickInfluencePluss_v;

    private float timeForFlip_v;

    /// <summary>
    /// While true, OnTriggerEnter returns at once, so no hit counts during a flip.
    /// </summary>
    private bool bossGirando_v;
    /// <summary>
    /// Set when death came from a plain smash. explodeInTime_f then handles the explosion, and
    /// Update never arms habilitaExplode_v.
    /// </summary>
    private bool morreSmash_v;

    private int myNumMminion_v;
    /// <summary>
    /// Guards countEnemie_f so the wave counters drop once per enemy.
    /// </summary>
    private bool counted_v;

    /// <summary>
    /// Limits ia1_v attacks to one per 0.1 s; endDetectadoDaly also clears it.
    /// </summary>
    private bool blockAction_v;
    private bool detectado_v;
    private GameObject targetDetected_v;
    /// <summary>
    /// Shots fired in the current volley; cancelAttackDroppyB_f resets it to 0.
    /// </summary>
    private int countDroppyBShot_v;
    private bool droppyBshoting_v;
    /// <summary>
    /// Damage taken by ia8_v (not droppyB2_v) since the last stun; reaching 8 starts a new stun.
    /// </summary>
    private int limitLifeCombo_v;
    /// <summary>
    /// True while the stun's bubble barrage runs, so the barrage is started once and stopped once.
    /// </summary>
    private bool attackBombardeio_v;
    /// <summary>
    /// Runs before Start, so the maxLife_v changes made by versoes_f here are already in place when
    /// Start copies maxLife_v into life_v.
    /// </summary>
    public void Awake()
    {
        // On stored wave 29 the enemy only dances. startIA_f and the detection handlers return
        // early on dance_v, and IA_f skips updateDirection_f.
        if (PlayerPrefs.GetInt("wave") == 29)
        {
            dance_v = true;
            an_v.SetBool("dance", true);
            anNameStand_v = "dance";
            if (ia1_v)
            {
                transform.Find("ps").transform.localEulerAngles = new Vector3(0, 340, 0);
            }
            gr_v.animation.Play(anNameViraEs_v);

            if (GetComponent<modfyEnemieBully>()) Destroy(GetComponent<modfyEnemieBully>());
            direcao_v = "es";
            mudaDirecao_f(direcao_v);


            // Moves all drop weight to the pp side. For example, maxQuant_pp 3, maxQuant_mp 2 and
            // minQuant_pp 1 become maxQuant_pp 5, minQuant_pp 4 and no mp.
            dropItem_s.maxQuant_pp += dropItem_s.maxQuant_mp;
            dropItem_s.maxQuant_mp = 0;
            dropItem_s.minQuant_mp = 0;
            int rest = dropItem_s.minQuant_pp;
            dropItem_s.minQuant_pp = dropItem_s.maxQuant_pp - rest;
            dropItem_s.numPorcentPP_v = 100;
        }
        main_s = GameObject.FindWithTag("mainGamePlay").GetComponent<mainGamePlay>();
        achievments_s = main_s.GetComponent<achievments>();
        // Keeps unscaled copies before IA2_f starts changing the working values.
        forceRegulaDesceR_v = forceRegulaDesce_v;
        forceRegulaSobeR_v = forceRegulaSobe_v;
        // Descent starts toward the high hover height; modifiqueAluraFlutua_f lowers the target
        // later.
        alturaFlutua_v = alturaFlutuaAlta_v;

        // Integer Random.Range excludes the upper bound, so this is 0 or 1, an even choice.
        int numR = Random.Range(0, 2);
        if (numR == 0)
        {
            direcao_v = "es";
        }
        else
        {
            direcao_v = "di";
        }

        lastDirecao_v = "n";
        // Started by name so defaultFlutua_f can stop it with the same string.
        StartCoroutine("modifiqueAluraFlutua_f");
        zeraVRG_v = true;
        versoes_f();
    }
    /// <summary>
    /// Tints geoMetria_v's material from the fixed values 255, 252 and 129. Each channel goes
    /// through proporcao.getProporcao_f with the ranges 0–255 and 0–1 before the Color is built.
    /// </summary>
    private void mudaCorParaCorResistencia_f()
    {
        float r = 255;
        float g = 252;
        float b = 129;
        r = proporcao.getProporcao_f(r, 0, 255, 0, 1);
        g = proporcao.getProporcao_f(g, 0, 255, 0, 1);
        b = proporcao.getProporcao_f(b, 0, 255, 0, 1);
        geoMetria_v.gameObject.renderer.material.color = new Color(r, g, b, 1);
    }
    /// <summary>
    /// Rolls stronger variants from the percentages in versaoPorcent_s; without that component
    /// nothing changes. Each roll is an integer 0 to 99 compared with the percentage, so a
    /// getPorcent1_f of 30 matches 30 of the 100 possible rolls.
    /// </summary>
    private void versoes_f()
    {
        if (!versaoPorcent_s) return;
        float numR;
        float scl = transform.localScale.x;
        if (ia1_v)
        {
            numR = Random.Range(0, 100);
            if (numR < versaoPorcent_s.getPorcent1_f())
            {
                mudaCorParaCorResistencia_f();
                maxLife_v = 24;
                float scl2 = scl * 1.1f;
                transform.localScale = new Vector3(scl2, scl2, scl2);
                alturaFlutuaBaixa_v = 12;
            }
        }
        if (ia3_v)
        {
            numR = Random.Range(0, 100);
            if (numR < versaoPorcent_s.getPorcent1_f())
            {
                maxLife_v = 12;
                float scl2 = scl * 1.1f;
                transform.localScale = new Vector3(scl2, scl2, scl2);
                mudaCorParaCorResistencia_f();
                
            }
            else
            {
                maxLife_v = 6;
            }
            // ia3_v may also gain ia2_v. Start then skips startIA3_f, and IA2_f fires shotIA3_f at
            // the top of each bob instead of every 3 seconds.
            int porcent = Random.Range(0, 100);
            if (porcent <= versaoPorcent_s.getPorcent2_f())
            {
                ia2_v = true;
            }
        }

        if (ia4_v)
        {
            // For ia4_v the roll sets sobeDesceComport_v. That makes the ia4_v dive handlers
            // return early and has Update run IA2_f.
            numR = Random.Range(0, 100);
            if (numR < versaoPorcent_s.getPorcent1_f())
            {
                sobeDesceComport_v = true;
            }
            else
            {
                sobeDesceComport_v = false;
            }
        }
    }
    public void setAlturaFlutua_f(float evt)
    {
        alturaFlutua_v = evt;
    }
    /// <summary>
    /// Fixed-appearance enemies drop to the low hover height at once; others wait a random 0 to 10
    /// seconds.
    /// </summary>
    IEnumerator modifiqueAluraFlutua_f()
    {
        float numR;
        if (GetComponent<myNum>().getFixApear_f())
        {
            numR = 0;
        }
        else
        {
            numR = Random.Range(0f, 10f);
        }
        yield return new WaitForSeconds(numR);
        alturaFlutua_v = alturaFlutuaBaixa_v;
    }
    public void setAlturaFlutuaBaixa_f(float evt)
    {
        alturaFlutuaBaixa_v = evt;
    }
    /// <summary>
    /// Cancels the pending delay and applies the low hover height now.
    /// </summary>
    public void defaultFlutua_f()
    {
        StopCoroutine("modifiqueAluraFlutua_f");
        alturaFlutua_v = alturaFlutuaBaixa_v;
    }
    void Start()
    {
        if (mainData.getDifficulty_f() != 2)
        {
            quantidadeDeDisparosDroppyB_v = 4;
        }
        if (mainData.getDifficulty_f() == 2)
        {
            velScapeDroppyB *= 1.4f; ;
        }
            // Objects tagged planeta, smashCamera and Player must exist in the scene, since the
            // results are dereferenced at once.
            planeta_v = GameObject.FindWithTag("planeta").gameObject;
        cameraSmash_v = GameObject.FindWithTag("smashCamera").gameObject;

        life_v = maxLife_v;
        maxDis = 2;
        // Creates the helper point unless a boss minion was set earlier. Update reads myPoint_v
        // every frame, so a minion needs one supplied through setMyPoint_f.
        myPoint_f();

        an_v.Play(anNameStand_v);

        rigidbody.constraints = RigidbodyConstraints.FreezePositionZ | RigidbodyConstraints.FreezeRotation;

        player_v = GameObject.FindWithTag("Player").gameObject;

        if (!GetComponent<myNum>().getFixApear_f())
        {
            // Unless the appearance is fixed, scales the pre-entry sideways drift by a random
            // factor from 0.1 to 2.
            velEscolhendoPosicao_v *= Random.Range(0.1f, 2);
        }

        velDownAir_v = 1;
        // blockCorre_v can only be true here if setBlockCorre_f ran before Start.
        if (!blockCorre_v)
        {
            startIA_f();
        }

        sorteiDirecao_f();

        // An ia3_v that versoes_f promoted to ia2_v shoots from IA2_f instead.
        if (ia3_v && !ia2_v)
        {
            StartCoroutine("startIA3_f");
        }

        if (ia5_v)
        {
            StartCoroutine("startProtegeIA5_f");
        }
        if (ia6_v)
        {
            StartCoroutine("attackBoss_f");
        }
        if (ia8_v)
        {
            StartCoroutine("startAutoRandomDirection_f");
        }
         

        // Captured after versoes_f and after any setVel_f call made before Start.
        velR_v = vel_v;
        myNum_v = GetComponent<myNum>().getMyNum_f();

        // bateNoTeto is pointed at the helper point here and enabled when entry completes.
        if (GetComponent<bateNoTeto>())
        {
            bateTeto_s = GetComponent<bateNoTeto>();
            bateTeto_s.target_v = myPoint_v.transform;
        }
       
    }
    /// <summary>
    /// Every 4 seconds, once entry is done and no player is detected, flips direction unless
    /// blocked, hurt, dead or stunned. It restarts itself by name, so a single StopCoroutine with
    /// that name ends the chain.
    /// </summary>
    IEnumerator startAutoRandomDirection_f()
    {
        yield return new WaitForSeconds(4);
        if (entrataFeita_v && !detectado_v)
        {
            if (!blockDirecao_v&&!levaDano_v&&!morre_v && !deadRigth_v)
            {
                if (direcao_v == "di")
                {
                    direcao_v = "es";
                }
                else
                {
                    direcao_v = "di";
                }
                virado_v = false;
            }
        }
        StartCoroutine("startAutoRandomDirection_f");
    }
    public void defaultVel_f()
    {
        vel_v = velR_v;
    }
    public void setVel_f(float evt)
    {
        vel_v = evt;
    }
    /// <summary>
    /// Creates the free helper object that segue_s and rotationMirror_s follow and that the
    /// movement forces go to. It gets a gravity-free Rigidbody plus a gravidadeFloat set from
    /// altura_v and gravidade_v. It is not parented to this enemy, so morre_f destroys it
    /// separately.
    /// </summary>
    void myPoint_f()
    {
        if (!minionBoss_s)
        {
            myPoint_v = new GameObject("myPoint");
            myPoint_v.transform.position = this.transform.position;
            segue_s.target_v = myPoint_v.gameObject;
            rotationMirror_s.target_v = myPoint_v.transform;

            Rigidbody rg = myPoint_v.AddComponent<Rigidbody>();

            rg.useGravity = false;
            gravidadeFloat grF = myPoint_v.AddComponent<gravidadeFloat>();
            grF.altura_v = altura_v;
            grF.velGAir = gravidade_v;
            grF.velGAirR = gravidade_v;
            grF.velGGrounded = gravidade_v;
        }
    }
    /// <summary>
    /// The 0.1 s delay stops Update from exploding on the frame of death. perdeLife_f zeroes
    /// velocity before the death push takes effect, so the slow-speed test would pass at once.
    /// </summary>
    private IEnumerator habilitaExplode_f()
    {
        yield return new WaitForSeconds(0.1f);
        habilitaExplode_v = true;
    }
    /// <summary>
    /// On planet contact, a hurt non-ia4_v enemy bounces off through its own body and may then
    /// explode on its deadDown_v path. Otherwise the helper point is kicked upward, except for an
    /// ia4_v in mid-attack, which Update then pins to the ground.
    /// </summary>
    void OnCollisionEnter(Collision evt)
    {
        if (evt.collider.tag == "planeta")
        {
            if (levaDano_v&&!ia4_v)
            {
                addForceDead_f(transform.up, forceKickTerra_v);
                habilitaKickTerraExplode_v = true;
            }
            else
            {
                if (myPoint_v)
                {
                    if (ia4_v)
                    {
                        if (atack_v) return;
                    }
                    myPoint_v.rigidbody.AddForce(myPoint_v.transform.up * forceKickTerra_v * 10 * 0.018f);
                }
            }
        }
    }
    /// <summary>
    /// Explodes after evt seconds, but only if life is already 0 or less; morre_f ensures this by
    /// setting life_v to 0.
    /// </summary>
    public void checkDeadEvent_f(float evt)
    {
        if (life_v <= 0)
        {
            StartCoroutine(explodeInTime_f(evt));
        }
    }
    IEnumerator explodeInTime_f(float evt)
    {
        yield return new WaitForSeconds(evt);
        explode_f();
    }
    /// <summary>
    /// Restarts the run timer, so calling it again replaces a pending start instead of adding a
    /// second one.
    /// </summary>
    public void startIA_f()
    {
        if (dance_v) return;
        StopCoroutine("startCorre_f");
        StartCoroutine("startCorre_f", Random.Range(timeForStartCorre_v[0], timeForStartCorre_v[1]));
    }

    /// <summary>
    /// Fires every 3 seconds indefinitely; shotIA3_f decides whether anything spawns.
    /// </summary>
    IEnumerator startIA3_f()
    {
        yield return new WaitForSeconds(3);
        shotIA3_f();
        StartCoroutine("startIA3_f");
    }
    /// <summary>
    /// At most one shot package exists at a time: a new one spawns only after the previous one is
    /// gone. It is parented to this enemy so it moves with it.
    /// </summary>
    void shotIA3_f()
    {
        if (entrataFeita_v)
        {
            if (!levaDano_v)
            {
                if (!shotPackageIA3_a)
                {
                    Vector3 posicao = transform.position;
                    if (direcao_v == "di")
                    {
                        shotPackageIA3_a = Instantiate(shotPackageIA3_di_v, posicao, transform.rotation) as GameObject;
                    }
                    else
                    {
                        shotPackageIA3_a = Instantiate(shotPackageIA3_es_v, posicao, transform.rotation) as GameObject;
                    }
                    shotPackageIA3_a.transform.parent = this.transform;
                }
            }
        }
    }
    public bool getProtegido_f()
    {
        return protegido_v;
    }
    /// <summary>
    /// The detector names are exclusive. "detectorDi" and "detectorEs" each clear the other side,
    /// and any other name clears both.
    /// </summary>
    public void areaDetecao_f(string nameD)
    {
        if (attackingIA5_v) return;
        if (nameD == "detectorDi")
        {
            detectadoDi_v = true;
            detectadoEs_v = false;
        }
        if (nameD == "detectorEs")
        {
            detectadoDi_v = false;
            detectadoEs_v = true;
        }
        if (nameD != "detectorEs" && nameD != "detectorDi")
        {
            detectadoEs_v = false;
            detectadoDi_v = false;
        }
    }
    public void checkAttackIA5Direction_f()
    {
        if (detectadoDi_v)
        {
        }
        if (detectadoEs_v)
        {
        }
    }
    /// <summary>
    /// One shield cycle of about 10 seconds. It clears any leftover blink and loop, waits 3.2 s
    /// (plus 1 s for a minion on difficulty 0), blinks, and waits 1.8 s. It then raises the shield
    /// with a loop effect following centerPoint_v and holds it 5 s. Finally it fires the electric
    /// attack if a detector side is set, drops the shield and starts over.
    /// </summary>
    IEnumerator startProtegeIA5_f()
    {
        if (piscaIA5_v)
        {
            Destroy(piscaIA5_v.GetComponent<piscaColorInstantaneo>());
            piscaIA5_v.renderer.material.color = new Color(0.5f, 0.5f, 0.5f, 1);
        }
        if (eletricLoop_a)
        {
            Destroy(eletricLoop_a);
            Destroy(audioEletricLoop_a);
        }
        if (minionBoss_s)
        {
            if (mainData.getDifficulty_f() == 0)
            {
                yield return new WaitForSeconds(1);
                print("demore mains");
            }
        }
        yield return new WaitForSeconds(3.2f);
        piscaIA5_v.AddComponent<piscaColorInstantaneo>().config_f(new Vector3(0, 50, 100), 10, 0, 3, 2);
        piscaIA5_v.GetComponent<piscaColorInstantaneo>().shaderChange_v = false;
        yield return new WaitForSeconds(1.8f);
        protegido_v = true;
        Quaternion rt = centerPoint_v.transform.rotation;
        eletricLoop_a = Instantiate(eletricLoop_v, centerPoint_v.transform.position, rt) as GameObject;
        sg_v = eletricLoop_a.GetComponent<segueInstantaneo>();
        sg_v.target_v = centerPoint_v.transform;
        Destroy(piscaIA5_v.GetComponent<piscaColorInstantaneo>());
        piscaIA5_v.renderer.material.color = new Color(0.5f, 0.5f, 0.5f, 1);
        yield return new WaitForSeconds(5);
        if (eletricLoop_a)
        {
            // For the detectorEs side, the attack's x scale is negated, mirroring it.
            if (detectadoEs_v || detectadoDi_v)
            {
                eletricAttack_a = Instantiate(eletricAttack_v, centerPoint_v.transform.position, transform.rotation) as GameObject;
                
                eletricAttack_a.GetComponent<segueInstantaneo>().target_v = centerPoint_v.transform;
                attackingIA5_v = true;
                // The child "an" of the attack receives a reference to this script through
                // setEnemieAirScr_f.
                eletricAttack_a.transform.FindChild("an").GetComponent<destroyEletricAttackIa5>().setEnemieAirScr_f(this);

                sclRaio_v = eletricAttack_a.transform.localScale;

                if (detectadoEs_v) sclRaio_v.x *= -1;
                eletricAttack_a.transform.localScale = sclRaio_v;
            }
            Destroy(eletricLoop_a.gameObject);
            
        }
        protegido_v = false;
        StartCoroutine("startProtegeIA5_f");
    }
    /// <summary>
    /// endAttackIA5_f waits 1 s before the reset; perdeLife_f calls endAttackIA5R_f with 0 for an
    /// immediate one.
    /// </summary>
    public void endAttackIA5_f()
    {
        StartCoroutine(endAttackIA5R_f(1));
    }
    /// <summary>
    /// After evt seconds, removes any loop, clears the attack and shield flags, and restarts the
    /// shield cycle from the beginning.
    /// </summary>
    public IEnumerator endAttackIA5R_f(float evt)
    {
        yield return new WaitForSeconds(evt);
        
        if (eletricLoop_a) Destroy(eletricLoop_a);
        attackingIA5_v = false;
        protegido_v = false;
        StopCoroutine("startProtegeIA5_f");
        StartCoroutine("startProtegeIA5_f");
    }
    /// <summary>
    /// After the delay, re-rolls direction (ia1_v only after entry; ia4_v, ia5_v and ia6_v always).
    /// It then starts running unless attacking, held by noCorre_v, or ia8_v. Only ia1_v, ia5_v and
    /// ia6_v go on to schedule stopCorre_f, which gives a run and pause loop; other variants keep
    /// running until something clears corre_v.
    /// </summary>
    IEnumerator startCorre_f(float time)
    {
        yield return new WaitForSeconds(time);
        if ((entrataFeita_v && ia1_v) || ia4_v || ia5_v || ia6_v)
        {
            sorteiDirecao_f();
        }
        if (!atack_v)
        {
            if (!noCorre_v&&!ia8_v)
            {
                corre_v = true;
            }
        }
        if (ia1_v|| ia5_v || ia6_v)
        {
            StopCoroutine("stopCorre_f");
            StartCoroutine("stopCorre_f", Random.Range(timeForStopCorre_v[0], timeForStopCorre_v[1]));
        }
    }
    /// <summary>
    /// Only an enemy without ia4_v, ia5_v and ia6_v can attack at this pause. Random.Range(0, 5)
    /// gives 0 to 4, and 2, 3 and 4 attack, a 3 in 5 chance. Running then stops, and the next run
    /// starts in 2 to 4 seconds.
    /// </summary>
    IEnumerator stopCorre_f(float time)
    {
        yield return new WaitForSeconds(time);
        if (entrataFeita_v && !ia4_v&&!ia5_v&&!ia6_v)
        {
            if (Random.Range(0, 5) >= 2)
            {
                atack_v = true;
                an_v.Play("atack");
            }
        }
        corre_v = false;
        StopCoroutine("startCorre_f");
        StartCoroutine("startCorre_f", Random.Range(2f, 4f));
    }

    /// <summary>
    /// Every 13 seconds sets atack_v and, after entry, spawns the boss attack under this enemy;
    /// noAttack_f clears atack_v 12 s later. Traced from Start: attack at 13 s, cleared at 25 s,
    /// set again at 26 s, so the flag is off for about 1 s in every 13.
    /// </summary>
    IEnumerator attackBoss_f()
    {
        yield return new WaitForSeconds(13);
            atack_v = true;
        if (entrataFeita_v)
        {
            loadAttackBoss_a = Instantiate(loadAttackBoss_v, pointAttackBoss_v.position, transform.rotation) as GameObject;

            // The prefab must carry at least three playAnimation components; all three drive
            // gr_v's Animation.
            playAnimation[] animationBoss_v = loadAttackBoss_a.GetComponents<playAnimation>();
            animationBoss_v[0].objAnimation = gr_v.GetComponent<Animation>();
            animationBoss_v[1].objAnimation = gr_v.GetComponent<Animation>();
            animationBoss_v[2].objAnimation = gr_v.GetComponent<Animation>();
            loadAttackBoss_a.transform.parent = this.transform;
        }
        StartCoroutine("attackBoss_f");
        StartCoroutine("noAttack_f", 12);

    }
    IEnumerator noAttack_f(float evt)
    {
        yield return new WaitForSeconds(evt);
        atack_v = false;
    }
    /// <summary>
    /// Clearing virado_v lets updateDirection_f play the turn for the new direction.
    /// </summary>
    public void mudaDirecao_f(string evt)
    {

        virado_v = false;
        direcao_v = evt;
    }
    /// <summary>
    /// Picks "di" or "es" at random; hurt or blocked enemies keep their direction. For ia8_v, a
    /// pick equal to lastDirecao_v is dropped, and after entry the current direction is recorded as
    /// the last one before the change.
    /// </summary>
    void sorteiDirecao_f()
    {
        if (levaDano_v) return;
        if (blockDirecao_v) return;

        int numR = Random.Range(0, 2);
        if (numR == 0)
        {
            tempDir = "di";
        }
        else
        {
            tempDir = "es";
        }

        if (ia8_v)
        {
            if (lastDirecao_v == tempDir) return;
            if (entrataFeita_v)
            {
                lastDirecao_v = direcao_v;
            }
        }
        direcao_v = tempDir;
        virado_v = false;
    }
    /// <summary>
    /// While blockRun_v is set, which lasts 1 second, IA_f returns before pushing.
    /// </summary>
    IEnumerator blockRun_f()
    {
        blockRun_v = true;
        yield return new WaitForSeconds(1);
        blockRun_v = false;
    }
    public bool getEntradaFeita_f()
    {
        return entrataFeita_v;
    }

    public bool getAtack_f()
    {
        return atack_v;
    }

    /// <summary>
    /// Variants with sobeDesceComport_v ignore this dive handler and the ia4_v handlers below.
    /// </summary>
    public void atackIA4_f()
    {
        if (ia4_v)
        {
            if (sobeDesceComport_v) return;
        }
        StartCoroutine(atackIA4R_f());
    }
    /// <summary>
    /// Dive on the helper point: two upward pushes of 1800 (100000 × 0.018) 0.1 s apart, then 0.3 s
    /// later downward pushes of 9000, 7200 and 5400 at 0.05 s steps. atack_v stays set until
    /// seDesprendeIA4Event_f or perdeLife_f clears it. Meanwhile Update skips height regulation for
    /// ia4_v and pins the helper once the ground is within 0.8.
    /// </summary>
    public IEnumerator atackIA4R_f()
    {
        atack_v = true;
        myPoint_v.rigidbody.AddForce(transform.up * 100000 * 0.018f);
        yield return new WaitForSeconds(0.1f);
        myPoint_v.rigidbody.AddForce(transform.up * 100000 * 0.018f);
        yield return new WaitForSeconds(0.3f);
        myPoint_v.rigidbody.AddForce(-transform.up * 500000 * 0.018f);
        yield return new WaitForSeconds(0.05f);
        myPoint_v.rigidbody.AddForce(-transform.up * 400000 * 0.018f);
        yield return new WaitForSeconds(0.05f);
        myPoint_v.rigidbody.AddForce(-transform.up * 300000 * 0.018f);
    }
    /// <summary>
    /// Stops running and keeps it off through noCorre_v until exitIdentificadorIA4_f or
    /// seDesprendeIA4Event_f releases it.
    /// </summary>
    public void stopCorreIA4_f()
    {
        if (ia4_v)
        {
            if(sobeDesceComport_v)return;
        }
        corre_v = false;
        noCorre_v = true;
    }
    /// <summary>
    /// Releases noCorre_v only when not attacking. Random.Range(1f, 1f) always gives 1 second
    /// before the next run.
    /// </summary>
    public void exitIdentificadorIA4_f()
    {
        if (ia4_v)
        {
            if (sobeDesceComport_v) return;
        }
        if (!atack_v)
        {
            noCorre_v = false;
        }
        StopCoroutine("startCorre_f");
        StartCoroutine("startCorre_f", Random.Range(1f, 1f));
    }
    /// <summary>
    /// Ends the ground hold: lifts the helper by 4500 (250000 × 0.018), clears the attack, hold and
    /// hurt flags, and restarts running after exactly 2 seconds.
    /// </summary>
    public void seDesprendeIA4Event_f()
    {
        if (ia4_v)
        {
            if (sobeDesceComport_v) return;
        }
        if (myPoint_v)
        {
            myPoint_v.rigidbody.AddForce(transform.up * 250000 * 0.018f);
        }
        atack_v = false;
        noCorre_v = false;
        levaDano_v = false;
        StopCoroutine("startCorre_f");
        StartCoroutine("startCorre_f", Random.Range(2f, 2f));
        
    }
    public bool getCorre_f()
    {
        return corre_v;
    }
    public float getVelCorre_f()
    {
        return vel_v;
    }
    public void setBlockDirecao_f(bool evt)
    {
        blockDirecao_v = evt;
    }
    public void setBlockCorre_f(bool evt)
    {
        blockCorre_v = evt;
    }
    /// <summary>
    /// Must run before Start to keep myPoint_f from creating a helper point.
    /// </summary>
    public void setMinionBoss_f(enemieBossModfy evt)
    {
        minionBoss_s = evt;
        eisMinion_v = true;
    }
    /// <summary>
    /// Per-frame sideways motion. It plays pending turn animations unless dancing. After entry and
    /// outside blockRun_v, while running and not blocked, it pushes the helper along
    /// ±transform.right by vel_v × deltaTime.
    /// </summary>
    void IA_f()
    {
        if (!dance_v)
        {
            updateDirection_f();
        }
        if (!entrataFeita_v)
        {
            return;
        }
        if (blockRun_v)
            return; ;
        if (corre_v && !blockCorre_v)
        {
            if (direcao_v == "di")
            {
                myPoint_v.rigidbody.AddForce(transform.right * vel_v * Time.deltaTime);
                   
            }
            else
            {
                    myPoint_v.rigidbody.AddForce(-transform.right * vel_v * Time.deltaTime);
                  
            }
        }
    }
    IEnumerator inativeBlockBolhaCaida_f()
    {
        yield return new WaitForSeconds(0.6f);
        blockBolhaCaida_v = false;
    }
    /// <summary>
    /// Makes the enemy bob between minAltura_v and alturaFlutuaBaixa_v by switching alturaFlutua_v,
    /// which regulaAltura_f then chases. It reads distancePlaneta_v as regulaAltura_f last computed
    /// it. With 9.5 and 11.65: at 11.4 (within 0.3 of the top) the forces drop to 60%; at 11.7 the
    /// target switches to 9.5; at 9.4 it switches back to 11.65.
    /// </summary>
    void IA2_f()
    {
        if (!entrataFeita_v) return;
        if (levaDano_v) return;
        if (distancePlaneta_v <= minAltura_v + 0.3f)
        {
            forceRegulaDesce_v = forceRegulaDesceR_v * 0.6f;
            forceRegulaSobe_v = forceRegulaSobeR_v * 0.6f;
        }
        else
        {
            if (distancePlaneta_v >= alturaFlutuaBaixa_v - 0.3f)
            {
                forceRegulaDesce_v = forceRegulaDesceR_v * 0.6f;
                forceRegulaSobe_v = forceRegulaSobeR_v * 0.6f;
                // In the top band ia3_v tries a shot every frame, but shotIA3_f spawns only when
                // no package exists.
                if (ia3_v)
                {
                    shotIA3_f();
                }

                if (ia7_v)
                {
                    // blockBolhaCaida_v limits bubble drops to one every 0.6 s.
                    if (!blockBolhaCaida_v)
                    {
                        GameObject loadAttackBolha_a = Instantiate(loadStartAttackBolha_v, centerPoint_v.transform.position, transform.rotation) as GameObject;
                        GameObject bolha_a = Instantiate(bolhaCaida_v, centerPoint_v.transform.position, transform.rotation) as GameObject;
                        loadAttackBolha_a.transform.parent = this.transform;
                        // The offsets place the charge and the bubble's child "an" differently for
                        // each facing.
                        if (direcao_v == "di")
                        {
                            loadAttackBolha_a.transform.localPosition = new Vector3(0.07f, -0.34f, 0);
                            bolha_a.transform.FindChild("an").transform.localPosition = new Vector3(0.34f, -0.5f, 0);
                        }
                        else
                        {
                            loadAttackBolha_a.transform.localPosition = new Vector3(0f, -0.34f, 0);
                            bolha_a.transform.FindChild("an").transform.localPosition = new Vector3(0.0f, -0.5f, 0);
                        }
                        
                        blockBolhaCaida_v = true;
                        StopCoroutine("inativeBlockBolhaCaida_f");
                        StartCoroutine("inativeBlockBolhaCaida_f");
                    }
                }
            }
            else
            {
                forceRegulaDesce_v = forceRegulaDesceR_v;
                forceRegulaSobe_v = forceRegulaSobeR_v;
            }
        }
        // Once enemieExit reports an exit, the target stops switching and the enemy keeps its
        // current height goal.
        if (GetComponent<enemieExit>())
        {
            if (GetComponent<enemieExit>().getExit_f())
            {
                return;
            }
        }
        if (distancePlaneta_v >= alturaFlutuaBaixa_v)
        {
            // alterandoAlturaIA2_v blocks a second switch during the 0.05 s delay of
            // changeAlturaIA2_f.
            if (!alterandoAlturaIA2_v)
            {
                StopCoroutine("changeAlturaIA2_f");
                StartCoroutine("changeAlturaIA2_f", minAltura_v);
            }
        }
        if (distancePlaneta_v <= minAltura_v)
        {
            if (!alterandoAlturaIA2_v)
            {
                StopCoroutine("changeAlturaIA2_f");
                StartCoroutine("changeAlturaIA2_f", alturaFlutuaBaixa_v);
            }
        }
    }
    /// <summary>
    /// Plays the turn clip once per direction change: virado_v is set after playing and stays set
    /// until a direction change clears it. No turn plays when lastDirecao_v already equals
    /// direcao_v or the clip name is empty.
    /// </summary>
    void updateDirection_f()
    {
        if (direcao_v == "di"&&!virado_v)
        {
            if (lastDirecao_v != direcao_v)
            {
                if (anNameViraDi_v != string.Empty)
                {
                    gr_v.animation.Play(anNameViraDi_v);
                    virado_v = true;
                }
            }
        }
        if (direcao_v == "es" && !virado_v)
        {
            if (lastDirecao_v != direcao_v)
            {
                if (anNameViraEs_v != string.Empty)
                {
                    gr_v.animation.Play(anNameViraEs_v);
                    virado_v = true;
                }
            }
        }
    }
    IEnumerator changeAlturaIA2_f(float altura)
    {
        alterandoAlturaIA2_v = true;
        yield return new WaitForSeconds(0.05f);
        alterandoAlturaIA2_v = false;
        alturaFlutua_v = altura;
    }
    /// <summary>
    /// Per-frame order: the global destroy check, IA2_f bobbing, and smash detection above. Then
    /// either the death branch runs and returns, or the living path runs: stun spin, height
    /// regulation, the ia4_v ground pin, the entry check, player distance, idle state, pre-entry
    /// drift and running.
    /// </summary>
    void Update()
    {
        // When the global destroy flag is on, a living enemy explodes; morre_v is set first so
        // this branch runs once.
        if (mainData.getDestroyAllEnemies_f())
        {
            if (!morre_v)
            {
                morre_v = true;
                explode_f();
                return;
            }
        }
        if (ia2_v || minionBoss_s||sobeDesceComport_v)
        {
            if (!morre_v)
                IA2_f();
            
        }

        RaycastHit hit;
        // Casts a ray of length 1 along transform.up. && binds tighter than ||, so this matches
        // either a "hit"-tagged collider with the smash name or the Player while its smash_v is
        // true.
        if (Physics.Raycast(transform.position, transform.up, out hit, 1))
        {
            if (hit.collider.tag == "hit" && hit.collider.name == damageValue.getNameSmash_f() || (hit.collider.tag == "Player" && player_v.GetComponent<playerControll>().smash_v))
            {
                if (!naoLevaSmash_v)
                {
                    smashKick_f(hit.point);
                    // Renaming the hit collider to an empty string stops the same smash from
                    // matching on later frames.
                    hit.collider.name = string.Empty;
                }
            }
        }

        if (morre_v)
        {
            // Velocity is scaled by 0.9 every frame, so the slowdown depends on frame rate. With
            // no other forces, a local x speed of 5 falls below 0.4 after about 25 frames (5 ×
            // 0.9^25 ≈ 0.36).
            float reviment = 0.9f;
            rigidbody.velocity = new Vector3(rigidbody.velocity.x * reviment, rigidbody.velocity.y * reviment, rigidbody.velocity.y * reviment);
            if (deadDown_v)
            {
                // Spins on the chosen axis by ten times the vertical speed, in degrees per frame.
                switch (rotationAxis_v)
                {
                    case 0:
                        targetRotation_v.Rotate(rigidbody.velocity.y * 10, 0, 0);
                        break;
                    case 1:
                        targetRotation_v.Rotate(0, rigidbody.velocity.y * 10, 0);
                        break;
                    case 2:
                        targetRotation_v.Rotate(0, 0, rigidbody.velocity.y * 10);
                        break;
                }
            }

            if (deadRigth_v)
            {
                rotationAxisRigth_f();
            }

            // Arms habilitaExplode_v once, 0.1 s after death, except for smash deaths, which
            // explode on their own timer.
            if (!habilitaExplode_v)
            {
                if (!acionadoD&&!morreSmash_v)
                {
                    acionadoD = true;
                    StartCoroutine("habilitaExplode_f");
                }
            }

            // A sideways death explodes once its local x speed is 0.4 or less.
            if (deadRigth_v)
            {
                if (habilitaExplode_v)
                {
                    float val = transform.InverseTransformDirection(rigidbody.velocity).x;
                    if (val < 0) val *= -1;
                    if (val <= 0.4f)
                    {
                        explode_f();
                    }
                }
            }
            // A downward death explodes only after ground contact has armed
            // habilitaKickTerraExplode_v and the local vertical speed is 0.2 or less; deadDown_f
            // explodes it anyway after 2.5 s.
            if (deadDown_v)
            {
                float val2 = transform.InverseTransformDirection(rigidbody.velocity).y;
                if (val2 < 0) val2 *= -1;
                if (val2 <= 0.2f)
                {
                    if (habilitaKickTerraExplode_v)
                    {
                        if (habilitaExplode_v)
                        {
                            explode_f();
                        }
                    }
                }
            }
            return;
        }
        rodaSemMorrer_f();
        // Each set flag calls regulaAltura_f once more, so an enemy with both ia2_v and ia3_v gets
        // the height forces twice per frame.
        if (ia1_v)
        {
            regulaAltura_f();
        }
        if (ia2_v && !levaDano_v)
        {
            
            regulaAltura_f();
        }
        if (ia3_v)
        {
            regulaAltura_f();
        }

        if (ia4_v && !atack_v)
        {
            regulaAltura_f();
        }

        if (ia5_v)
        {
            regulaAltura_f();
        }

        if (ia6_v)
        {
            regulaAltura_f();
        }
        if (ia8_v)
        {
            regulaAltura_f();
        }

        RaycastHit hit2;
        // During the ia4_v dive, once the planet is within 0.8 below, the helper is stopped and
        // moved onto this body so the enemy stays on the ground, and the Animator plays
        // anNameEncostaChao_v.
        if (ia4_v && !sobeDesceComport_v)
        {
            if (Physics.Raycast(transform.position, -transform.up, out hit2, 0.8f))
            {
                if (atack_v)
                {
                    if (ia4_v)
                    {
                        if (hit2.collider.tag == "planeta")
                        {
                            myPoint_v.rigidbody.velocity = Vector3.zero;
                            myPoint_v.transform.position = transform.position;
                            an_v.Play(anNameEncostaChao_v);
                        }
                    }
                }
                Debug.DrawLine(transform.position, hit2.point);
            }
        }
        // Entry completes the first time this distance reaches the low hover height. This body's
        // velocity is zeroed, ia2_v starts its bob toward minAltura_v, and bateNoTeto plus the
        // listed scripts are enabled.
        if (distancePlaneta_v <= alturaFlutuaBaixa_v)
        {
            if (!entrataFeita_v)
            {
                
                rigidbody.velocity = Vector3.zero;
              
                entrataFeita_v = true;
                if (ia2_v)
                {
                    alturaFlutua_v = minAltura_v;
                   
                }

                if(bateTeto_s)bateTeto_s.enabled = true;

                enableScrOnEntradaFeita_f();
            }
            velDownAir_v = 1;
        }
        // Looks up the Player by tag every frame and measures from the helper point; addForce_f
        // compares the result with maxDistance_v.
        distanciaColliderHit_v = Vector3.Distance(myPoint_v.transform.position, GameObject.FindGameObjectWithTag("Player").gameObject.transform.position);

        if (zeraVRG_v)
        {
            rigidbody.velocity = Vector3.zero;
        }

        // Returning to the idle state counts as the end of an attack, except for ia4_v and ia6_v,
        // whose own routines clear atack_v.
        if (an_v.GetCurrentAnimatorStateInfo(0).IsName(anNameStand_v))
        {
            parado_v = true;
            if (!ia4_v && !ia6_v)
            {
                atack_v = false;
            }
        }

        escolhendoPosicao_f();
        IA_f();

        vlcy = rigidbody.velocity;

        // While an ia8_v volley is on, the hurt flag is cleared every frame so shooting continues.
        if(ia8_v&&droppyBshoting_v)
        {
            levaDano_v = false;
        }
    }
    private void enableScrOnEntradaFeita_f()
    {
        if (scrEnableOnEntradaFeita_v.Length == 0)
        {
            return;
        }
        for (int i = 0; i < scrEnableOnEntradaFeita_v.Length; i++)
        {
            scrEnableOnEntradaFeita_v[i].enabled = true;
        }
    }
    /// <summary>
    /// Spin for sideways deaths and stuns, by ten times the world x velocity per frame.
    /// </summary>
    void rotationAxisRigth_f()
    {
        switch (rotationAxis_v)
        {
            case 0:
                targetRotation_v.Rotate(rigidbody.velocity.x * 10, 0, 0);
                break;
            case 1:
                targetRotation_v.Rotate(0, rigidbody.velocity.x * 10, 0);
                break;
            case 2:
                targetRotation_v.Rotate(0, 0, rigidbody.velocity.x * 10);
                break;
        }
    }
    public void correMinion_f()
    {
    }

    public GameObject getMyPoint_f()
    {
        return myPoint_v;
    }
    public void setMyPoint_f(GameObject evt)
    {
        myPoint_v = evt;
    }
    public string getDirecao_f()
    {
        return direcao_v;
    }
    /// <summary>
    /// Before entry, measures from this body and uses forceRegulaEntradaDesce_v; after entry,
    /// measures from the helper and uses forceRegulaDesce_v. It pushes along the helper's own up
    /// axis toward alturaFlutua_v, scaled by deltaTime, and applies nothing at exactly that
    /// distance. It also keeps distancePlaneta_v current for IA2_f and the entry check.
    /// </summary>
    void regulaAltura_f()
    {
        float rd;
        if (entrataFeita_v && myPoint_v)
        {
            distancePlaneta_v = Vector3.Distance(myPoint_v.transform.position, planeta_v.transform.position);
            rd = forceRegulaDesce_v;
        }
        else
        {
            distancePlaneta_v = Vector3.Distance(transform.position, planeta_v.transform.position);
            rd = forceRegulaEntradaDesce_v;
        }
        // After entry, droppyB2_v stops regulating unless the player is detected; the distance has
        // already been updated above.
        if (droppyB2_v)
        {
            if (!getDetectado_f()&&entrataFeita_v)
            {
                return;
            }
        }
        if (distancePlaneta_v > alturaFlutua_v)
        {
            if (myPoint_v)
            {
                myPoint_v.rigidbody.AddForce(-myPoint_v.transform.up * (rd * velDownAir_v) * Time.deltaTime);
            }
        }
        
        if (distancePlaneta_v < alturaFlutua_v)
        {
            if (myPoint_v)
            {
                myPoint_v.rigidbody.AddForce(myPoint_v.transform.up * forceRegulaSobe_v * Time.deltaTime);
            }
        }
    }
    /// <summary>
    /// Lets this body keep its own velocity for evt seconds by pausing the per-frame zeroing in
    /// Update.
    /// </summary>
    IEnumerator zeraVelo_f(float evt)
    {
        zeraVRG_v = false;
        yield return new WaitForSeconds(evt);
        zeraVRG_v = true;
    }
    /// <summary>
    /// Before entry, drifts the helper sideways in direcao_v at velEscolhendoPosicao_v.
    /// </summary>
    void escolhendoPosicao_f()
    {
        if (entrataFeita_v) return;
        if (direcao_v == "di")
        {
            myPoint_v.rigidbody.AddForce(myPoint_v.transform.right * velEscolhendoPosicao_v * Time.deltaTime);
        }
        else
        {
            myPoint_v.rigidbody.AddForce(-myPoint_v.transform.right * velEscolhendoPosicao_v * Time.deltaTime);
        }
    }

    /// <summary>
    /// ia1_v recovers at once unless dead. Other variants recover through timerLevaDano_v 0.5 s
    /// later; it restarts on every call, so repeated calls push recovery back.
    /// </summary>
    public void endDanoEvent_f()
    {
        if (ia1_v)
        {
            if (!morre_v)
            levaDano_v = false;
        }
        else
        {
            StopCoroutine("timerLevaDano_v");
            StartCoroutine("timerLevaDano_v");
        }
        if (ia8_v)
        {
            if (droppyB2_v)
            {
                droppyBshoting_v = false;
            }
        }
    }

    /// <summary>
    /// Needs a helper point, otherwise returns. It freezes both bodies and snaps the helper onto
    /// this body so the enemy stops where it was hit, then removes the child named "activeInTime"
    /// from any live shot package.
    /// </summary>
    public void startDanoEvent_f()
    {
        if (!myPoint_v)
        {
            return;
        }
        gameObject.rigidbody.velocity = Vector3.zero;
        myPoint_v.rigidbody.velocity = Vector3.zero;
        myPoint_v.transform.position = gameObject.transform.position;
        levaDano_v = true;
        if (shotPackageIA3_a)
        {
            if (levaDano_v)
            {
                if (shotPackageIA3_a.transform.Find("activeInTime"))
                {
                    Destroy(shotPackageIA3_a.transform.Find("activeInTime").gameObject);
                }
            }
        }
    }
    /// <summary>
    /// After 0.5 s, unless dead, clears the hurt flag and resumes running (except ia8_v).
    /// </summary>
    IEnumerator timerLevaDano_v()
    {
        yield return new WaitForSeconds(0.5f);

        if (!morre_v)
        {

            levaDano_v = false;

            if (!ia8_v)
            {
                corre_v = true;
            }
        }
    }
    public void atackEvent_f()
    {
        Instantiate(atackEnemieBEffect_v, transform.position, transform.rotation);
    }
    public void lastDirecaoEvent_f(string direcao)
    {
        lastDirecao_v = direcao;
    }
    public void setSmashEnable_f(bool evt)
    {
        smashEnable_v = evt;
    }
    public bool getSmashEnable_f()
    {
        return smashEnable_v;
    }
    /// <summary>
    /// Handles every hitting trigger. Flips ignore all hits, smash-named triggers count only while
    /// smashEnable_v is on, and ia6_v loses life here only to the perfect-hit tag. For everything
    /// else the object must still be tagged "enemie"; morre_f changes that tag, so dead enemies are
    /// skipped.
    /// </summary>
    public void OnTriggerEnter(Collider evt)
    {

        if (bossGirando_v) return;

        if (evt.name == damageValue.getNameSmash_f() && !smashEnable_v) return;

        if (ia6_v)
        {
            // A perfect hit on the boss damages it, cancels its attack, and starts a 4.4 s flip
            // (0.4 s plus waitTimeFlip_v 4) during which further hits are ignored.
            if (evt.tag == damageValue.getTagPerfectHit_f())
            {
                cancelAttackBoss_f();
                perdeLife_f(damageValue.getTagPerfectHit_f(), damageValue.getTagPerfectHit_f());
                addHitEffectStrong_f(centerPoint_v.transform.position, false);
                StopCoroutine("giraIA6_f");
                StartCoroutine("giraIA6_f", false);
                return;
            }
            else
            {
                // Normal hits and missiles only play the hit reaction on the boss. Missiles also
                // add effect 4 and the immune sound; no life is lost.
                if (evt.tag == "hit" || evt.tag == "missel")
                {
                    if (anDano_v == anNameHit_v)
                    {
                        anDano_v = anNameHit_v + " 0";
                    }
                    else
                    {
                        anDano_v = anNameHit_v;
                    }
                    an_v.Play(anDano_v);

                    if(evt.tag == "missel")
                    {
                        addHitEffect_f(transform.position, 4);
                        addAudio.add_f(audioImmune_v, transform.position);
                    }
                    return;
                }
            }
        }

        blockTrigger = false;

        if(bossGirando_v)
        {
            blockTrigger = true;
        }
        //tratamento de protegido
        if (protegido_v)
        {
            // A shielded ia5_v ignores every ground and air punch name that damageValue lists.
            if (ia5_v)
            {
                for (int i = 0; i < damageValue.getLengthGP_f(); i++)
                {
                    if (evt.collider.name == damageValue.getNameGP_f(i))
                    {
                        blockTrigger = true;
                    }
                }
                for (int i = 0; i < damageValue.getLengthAP_f(); i++)
                {
                    if (evt.collider.name == damageValue.getNameAP_f(i))
                    {
                        blockTrigger = true;
                    }
                }
            }
        }

        if (evt.collider.tag == "missel" || evt.collider.tag == "hit" || evt.collider.tag == "enemieDead" || evt.collider.tag == damageValue.getTagPerfectHit_f())
        {
            if (tag == "enemie")
            {
                Vector3 pointCollision = evt.collider.ClosestPointOnBounds(transform.position);
                inverte = 1;

                // go stays null when the hitter is another dead enemy. inverte then stays 1 and
                // the player callbacks below are skipped.
                GameObject go = null;

                if (evt.collider.tag != "enemieDead")
                {
                    go = player_v.gameObject;
                }

                if (go != null)
                {
                    if (go.GetComponent<playerControll>().direcao_v != "di")
                    {
                        inverte = -1;
                    }
                }

                // Base sideways push of 1.5, or 4.5 for the dash punch, in the player's facing. It
                // is applied before the ignore list is checked, so ignored hits still push.
                float push = 1.5f;

                if (evt.name == damageValue.getNameDashPunch_f())
                {
                    push = 4.5f;
                }

                addForce_f(transform.right * push * inverte);

                if (ignoreHitEvtName_v.Length > 0)
                {
                    for (int i = 0; i < ignoreHitEvtName_v.Length; i++)
                    {
                        if (evt.name == ignoreHitEvtName_v[i])
                        {
                            blockTrigger = true;
                        }
                    }
                }

                // Life is taken before the effects below; a blocked hit ends the handling here.
                if (!blockTrigger)
                {
                    perdeLife_f(evt.name, evt.tag);
                }
                else
                {
                    return;
                }

                string colideName = evt.collider.name;


                // Alternates the hit state so consecutive hits switch between two Animator states.
                if (anDano_v == anNameHit_v)
                {
                    anDano_v = anNameHit_v + " 0";
                }
                else
                {
                    anDano_v = anNameHit_v;
                }

                // Opens the 0.1 s window in which the downward pushes on this body below are not
                // wiped out by Update.
                StopCoroutine("zeraVelo_f");
                StartCoroutine("zeraVelo_f", 0.1f);
                distanceMove_v = 0.1f;

                // The cases set maxDistance_v through the distanceC*_f methods, which affects the
                // next addForce_f call; only the hamerA case pushes again here, using the new
                // distance. With maxDis 2 that is 1.6 for C1, 2 for C2 and C3, and 4 for C4.
                switch (colideName)
                {
                    case "gp_a":
                       
                        addHitEffect_f(pointCollision, 0);
                        distanceC2_f();
                        break;

                    case "gp_b":
                        addHitEffect_f(pointCollision, 1);
                        distanceC1_f();
                        break;

                    case "gp_c":
                        
                        addHitEffect_f(pointCollision, 0);
                        distanceC3_f();
                        break;

                    case "gp_d":
                        distanceMove_v = 0.8f;
                        addHitEffect_f(pointCollision, 2);
                        distanceC2_f();
                        cameraSmash_v.animation.Stop("smashCamera");
                        cameraSmash_v.animation.Play("smashCamera");
                        if (!ia6_v)
                        {
                            // This push goes to this body, not the helper; ia6_v is never pushed
                            // down.
                            rigidbody.AddForce(-transform.up * 40000 * 0.018f);
                        }
                        break;
                    case "gp_e":                      
                        distanceMove_v = 0.8f;
                        cameraSmash_v.animation.Stop("smashCamera");
                        cameraSmash_v.animation.Play("smashCamera");
                        addHitEffect_f(pointCollision, 3);
                        distanceC2_f();
                        if (!ia6_v)
                        {
                            rigidbody.AddForce(-transform.up * 50000 * 0.018f);
                        }
                        break;
                    case "gp_e2":
                      
                        distanceMove_v = 0.8f;
                        cameraSmash_v.animation.Stop("smashCamera");
                        cameraSmash_v.animation.Play("smashCamera");
                        addHitEffect_f(pointCollision, 3);
                        distanceC2_f();
                        if (!ia6_v)
                        {
                            rigidbody.AddForce(-transform.up * 50000 * 0.018f);
                        }
                        break;
                    case "gp_f":
                        
                        addHitEffect_f(pointCollision, UnityEngine.Random.Range(0, 2));
                        distanceC2_f();
                        break;
                    case "gp_f2":
                       
                        cameraSmash_v.animation.Stop("smashCamera");
                        cameraSmash_v.animation.Play("smashCamera");
                        addHitEffect_f(pointCollision, 0);
                        distanceC2_f();
                        break;
                    // golpes aerios
                    case "ap_a":
                        
                        addHitEffect_f(pointCollision, 0);
                        distanceC2_f();
                        break;

                    case "ap_b":
                        addHitEffect_f(pointCollision, 1);
                        distanceC1_f();
                        break;

                    case "ap_c":
                        
                        addHitEffect_f(pointCollision, 0);
                        distanceC3_f();
                        break;

                    case "ap_d":
                        distanceMove_v = 0.8f;
                        addHitEffect_f(pointCollision, 2);
                        distanceC2_f();
                        cameraSmash_v.animation.Stop("smashCamera");
                        cameraSmash_v.animation.Play("smashCamera");
                        if (!ia6_v)
                        {
                            rigidbody.AddForce(-transform.up * 719.99994f);
                            // On a boss minion this arms the ground-contact explosion used by
                            // deadDown_v.
                            if (minionBoss_s)
                            {
                                habilitaKickTerraExplode_v = true;
                            }
                        }
                        else
                        {
                            gr_v.animation.Play("descidaBoss");
                        }
                        break;
                    case "ap_e":
                        distanceMove_v = 0.8f;
                        cameraSmash_v.animation.Stop("smashCamera");
                        cameraSmash_v.animation.Play("smashCamera");
                        addHitEffect_f(pointCollision, 3);
                        distanceC2_f();
                        if (!ia6_v)
                        {
                            rigidbody.AddForce(-transform.up * 50000 * 0.018f);
                            if (minionBoss_s)
                            {
                                habilitaKickTerraExplode_v = true;
                            }
                        }
                        else
                        {
                            gr_v.animation.Play("descidaBoss");
                        }
                        break;
                    case "ap_f":

                        addHitEffect_f(pointCollision, UnityEngine.Random.Range(0, 2));
                        distanceC2_f();
                        break;
                    case "ap_f2":

                        cameraSmash_v.animation.Stop("smashCamera");
                        cameraSmash_v.animation.Play("smashCamera");
                        addHitEffect_f(pointCollision, 0);
                        distanceC2_f();
                        break;
                    //----- martelos areos
                    case "hamerA_air":
                        cameraSmash_v.animation.Stop("smashCamera");
                        cameraSmash_v.animation.Play("smashCamera");
                        addHitEffect_f(pointCollision, 0);
                        addHitEffectStrong_f(transform.position, false);
                        distanceC4_f();

                        break;

                    case "hamerB_air":
                        cameraSmash_v.animation.Stop("smashCamera");
                        cameraSmash_v.animation.Play("smashCamera");
                        addHitEffect_f(pointCollision, 0);
                        addHitEffectStrong_f(transform.position, false);
                        distanceC4_f();
                        break;

                    case "hamerC_air":
                        cameraSmash_v.animation.Stop("smashCamera");
                        cameraSmash_v.animation.Play("smashCamera");
                        addHitEffect_f(pointCollision, 0);
                        addHitEffectStrong_f(transform.position, false);
                        distanceC4_f();
                        break;
                    //---- mateloes
                    case "hamerA":
                        cameraSmash_v.animation.Stop("smashCamera");
                        cameraSmash_v.animation.Play("smashCamera");
                        addHitEffect_f(pointCollision, 0);
                        addHitEffectStrong_f(transform.position, false);
                        distanceC4_f();
                        addForce_f(transform.right * 1.5f * inverte);
                        break;
                    case "hamerB":
                        cameraSmash_v.animation.Stop("smashCamera");
                        cameraSmash_v.animation.Play("smashCamera");
                        addHitEffect_f(pointCollision, 0);
                        addHitEffectStrong_f(transform.position, false);
                        distanceC4_f();
                        break;
                    case "hamerC":
                        cameraSmash_v.animation.Stop("smashCamera");
                        cameraSmash_v.animation.Play("smashCamera");
                        addHitEffect_f(pointCollision, 0);
                        addHitEffectStrong_f(transform.position, false);
                        distanceC4_f();
                        break;

                    case "explosionHit":
                        cameraSmash_v.animation.Stop("smashCamera");
                        cameraSmash_v.animation.Play("smashCamera");
                        addHitEffect_f(pointCollision, 0);
                        addHitEffectStrong_f(transform.position, false);
                        distanceC4_f();
                        if (!minionBoss_s)
                        {
                            myPoint_v.rigidbody.AddForce(transform.right * 150000 * inverte * 0.018f);
                        }
                        break;
                }

                // Tornado hits flip anDano_v a second time, which leaves it as it was before this
                // hit. Unless this is a minion, they also hand the helper point to the tornado
                // with 10.
                if (evt.name == damageValue.getNameTornado_f())
                {
                    if (anDano_v == anNameHit_v)
                    {
                        anDano_v = anNameHit_v + " 0";
                    }
                    else
                    {
                        anDano_v = anNameHit_v;
                    }

                    addHitEffect_f(transform.position, 0);
                    if (!minionBoss_s)
                    {
                        evt.GetComponent<activeColliderTornado>().trigger_f(myPoint_v.gameObject, 10);
                    }
                }
                if (damageValue.compareNameList_f(evt.name, damageValue.getNameAsteroids_f()))
                {
                    addHitEffect_f(pointCollision, 0);
                    distanceC2_f();
                }

                if (evt.name == damageValue.getNameDrill_f() || evt.name == damageValue.getNameDashPunch_f())
                {
                    cameraSmash_v.animation.Play();
                    addHitEffect_f(pointCollision, 0);

                    distanceC4_f();
                }

                // Missiles destroy the object their apontGameObject points at. Except on minions,
                // they push the helper 100000 × deltaTime toward the side named by the "Di" or
                // "Es" suffix.
                if (evt.tag == damageValue.getNameMissel_f())
                {
                    cameraSmash_v.animation.Play();
                    addHitEffect_f(pointCollision, 0);
                    evt.gameObject.GetComponent<apontGameObject>().target_v.gameObject.GetComponent<destroy>().destroyObj();
                    if (evt.name == damageValue.getNameMissel_f() + "Di" && !minionBoss_s)
                    {
                        addDirectionForce_f(transform.right, 100000);
                    }
                    if (evt.name == damageValue.getNameMissel_f() + "Es" && !minionBoss_s)
                    {
                        addDirectionForce_f(-transform.right, 100000);
                    }
                }

                if (evt.tag == damageValue.getTagPerfectHit_f())
                {
                    addHitEffect_f(pointCollision, 0);
                }
                if (evt.name == damageValue.getNameStrongCharge_f())
                {
                    addHitEffect_f(pointCollision, 0);
                }
                if (evt.name == damageValue.getNameStrong_f())
                {
                    addHitEffect_f(pointCollision, 0);
                }
                if (evt.name == damageValue.getNameSmashPluss_f() + "Es")
                {
                    addHitEffect_f(pointCollision, 0);
                }
                if (evt.name == damageValue.getNameSmashPluss_f() + "Di")
                {
                    addHitEffect_f(pointCollision, 0);
                }
                     // Set for every counted hit; endDanoEvent_f or timerLevaDano_v clears it
                     // later.
                     levaDano_v = true;

                if (go != null)
                {
                    go.GetComponent<playerControll>().playerAcertaHit_f(evt.name);
                }



                // For the smash name, the hit animation is skipped here.
                if (evt.name != "smash")
                {
                    if(!bossGirando_v)
                        an_v.Play(anDano_v);
                }
            }
        }
    }
    /// <summary>
    /// Spawns the strong or smash effect with the player's rotation. It mirrors the effect's child
    /// "an" on x when the player faces anything other than "di", and sets its z scale to 1.
    /// </summary>
    public void addHitEffectStrong_f(Vector3 position_v, bool up)
    {
        GameObject effect;
        if (!up)
        {
            effect = Instantiate(hitEffectStrong_v, position_v, player_v.transform.rotation) as GameObject;
        }
        else
        {
            effect = Instantiate(hitEffectSmash_v, position_v, player_v.transform.rotation) as GameObject;
        }
        if (player_v.GetComponent<playerControll>().direcao_v != "di")
        {
            effect.transform.FindChild("an").transform.localScale = new Vector3(effect.transform.FindChild("an").transform.localScale.x * -1, effect.transform.FindChild("an").transform.localScale.y, 1);
        }
    }
    /// <summary>
    /// Spawns effect hitNum at z = -3, with up to 0.2 of random offset on x and y; hitNum must be a
    /// valid index into hitEffect_v.
    /// </summary>
    public void addHitEffect_f(Vector3 tr, int hitNum)
    {
        tr.z = -3;
        tr.x += UnityEngine.Random.Range(-0.2f, 0.2f);
        tr.y += UnityEngine.Random.Range(-0.2f, 0.2f);
        Instantiate(hitEffect_v[hitNum], tr, hitEffect_v[hitNum].transform.rotation);
    }

    /// <summary>
    /// Other clips on gr_v never interrupt a turn that is playing.
    /// </summary>
    public void playAnimationGR_f(string evt)
    {
        if (gr_v.animation.IsPlaying(anNameViraDi_v) || gr_v.animation.IsPlaying(anNameViraEs_v))
        {
            return;
        }
        gr_v.animation.Play(evt);
    }

    public void levaSmash_f()
    {
        smashKick_f(transform.position);
    }
    public void levaSmashPluss_f()
    {
        smashKickPluss_f(transform.position);
    }
    /// <summary>
    /// Shares smashKick_f's steps, but damages as the smash-plus name (SmashX4 for ia6_v) and
    /// always starts the ia6_v flip.
    /// </summary>
    void smashKickPluss_f(Vector3 pointCollision)
    {     
        if (protegido_v || eletricLoop_a)
        {
            return;
        }

        // A minion that takes a smash stops its boss through setVel_f(0).
        if (minionBoss_s)
        {
            minionBoss_s.enemie_s.setVel_f(0);
        }

        if (ia6_v)
        {
            cancelAttackBoss_f();
            perdeLife_f(damageValue.getNameSmashX4_f(), "none");
            StopCoroutine("giraIA6_f");
            StartCoroutine("giraIA6_f", false);
        }
        else
        {
            perdeLife_f(damageValue.getNameSmashPluss_f(), "none");
        }
        addHitEffectStrong_f(transform.position, true);
        if (anDano_v == anNameHitSmash_v)
        {
            anDano_v = anNameHitSmash_v + " 0";
        }
        else
        {
            anDano_v = anNameHitSmash_v;
        }

        an_v.Play(anDano_v);

        distanceC1_f();
        cameraSmash_v.animation.Play();
        if (!naoLevaSmash_v)
        {
            player_v.GetComponent<playerControll>().smashKick_f(jumpSmashKickInfluencePluss_v);
        }

        // ia4_v is never marked hurt by a smash.
        if (!ia4_v)
        {
            levaDano_v = true;
        }

        player_v.GetComponent<playerControll>().playerAcertaHit_f(damageValue.getNameSmashPluss_f());
    }
    void cancelAttackBoss_f()
    {
        atack_v = false;
        if(loadAttackBoss_a)
        {
            Destroy(loadAttackBoss_a);
        }
    }
    /// <summary>
    /// A shielded ia5_v, or one with a live electric loop, ignores the smash. ia6_v takes SmashX4
    /// damage and flips; others take smash damage under the tag "none". The player bounces by
    /// jumpSmashKickInfluencePluss_v unless naoLevaSmash_v is set, and the hit is reported to
    /// playerControll.
    /// </summary>
    void smashKick_f(Vector3 pointCollision)
    {
      
        if (protegido_v||eletricLoop_a)
        {
            return;
        }


        if (minionBoss_s)
        {
            minionBoss_s.enemie_s.setVel_f(0);
        }

        if (ia6_v)
        {
            cancelAttackBoss_f();
            perdeLife_f(damageValue.getNameSmashX4_f(), "none");
            StopCoroutine("giraIA6_f");
            // A boss killed by this smash does not start the flip.
            if (!morre_v)
            {
                StartCoroutine("giraIA6_f", false);
            }
        }
        else
        {
            perdeLife_f(damageValue.getNameSmash_f(), "none");
        }
        addHitEffectStrong_f(transform.position, true);
        if (anDano_v == anNameHitSmash_v)
        {
            anDano_v = anNameHitSmash_v + " 0";
        }
        else
        {
            anDano_v = anNameHitSmash_v;
        }

        an_v.Play(anDano_v);

        distanceC1_f();
        cameraSmash_v.animation.Play();
        if (!naoLevaSmash_v)
        {
            player_v.GetComponent<playerControll>().smashKick_f(jumpSmashKickInfluencePluss_v);
        }

        if (!ia4_v)
        {
            levaDano_v = true;
        }

        player_v.GetComponent<playerControll>().playerAcertaHit_f(damageValue.getNameSmash_f());
    }
    public void setCorre_f(bool evt)
    {
        corre_v = evt;
    }

    /// <summary>
    /// A 4.4 s flip: girando_f runs with timeForFlip_v 0.4 and waitTimeFlip_v 4, and the "flip"
    /// state starts 0.3 s in.
    /// </summary>
    IEnumerator giraIA6_f(bool groundPlataform)
    {
        timeForFlip_v = 0.4f;
        waitTimeFlip_v = 4;
        StopCoroutine("girando_f");
        StartCoroutine("girando_f", groundPlataform);
        yield return new WaitForSeconds(0.3f);
        an_v.Play("flip");
    }

    /// <summary>
    /// While bossGirando_v is set, every trigger hit is ignored; the platform collider follows
    /// groundPlataform and kickJump is off. colliderGira_v switches on after timeForFlip_v, and
    /// endBossGirando_f restores all colliders after waitTimeFlip_v more.
    /// </summary>
    IEnumerator girando_f(bool groundPlataform)
    {
        bossGirando_v = true;
        plataform_v.collider.enabled = groundPlataform;
        kickJump_v.collider.enabled = false;
        yield return new WaitForSeconds(timeForFlip_v);
        colliderGira_v.collider.enabled = true;
        yield return new WaitForSeconds(waitTimeFlip_v);
        endBossGirando_f();
    }

    /// <summary>
    /// The same collider setup as girando_f but without the flag or timers, so endBossGirando_f
    /// must be called to undo it.
    /// </summary>
    public void startGirando_f(bool groundPlataform)
    {
        plataform_v.collider.enabled = groundPlataform;
        kickJump_v.collider.enabled = false;
        colliderGira_v.collider.enabled = true;
    }

    public void endBossGirando_f()
    {
        kickJump_v.collider.enabled = true;
        colliderGira_v.collider.enabled = false;
        plataform_v.collider.enabled = true;
        bossGirando_v = false;
    }

    /// <summary>
    /// A 2 s flip with colliderGira_v on at once and the platform collider left on.
    /// </summary>
    public void imediateFlip_f()
    {
        waitTimeFlip_v = 2;
        timeForFlip_v = 0;
        StopCoroutine("girando_f");
        StartCoroutine("girando_f", true);
        an_v.Play("flipImediate");
    }

    public void distanceC1_f()
    {
        maxDistance_v = maxDis * 0.8f;
    }

    public void distanceC2_f()
    {
        maxDistance_v = maxDis;
    }
    public void distanceC3_f()
    {
        maxDistance_v = maxDis;
    }
    public void distanceC4_f()
    {
        maxDistance_v = maxDis * 2;
    }

    /// <summary>
    /// Knockback on the helper point; minions are not pushed. When the player and this enemy face
    /// the same string, maxDistance_v grows by 5% and keeps growing across hits until a
    /// distanceC*_f call resets it. Beyond maxDistance_v there is no push, and beyond 60% of it the
    /// force drops to 30%. Example: maxDistance_v 2 with the player 1.5 away is past 1.2, so 27000
    /// × push 1.5 gives 40500 × deltaTime.
    /// </summary>
    void addForce_f(Vector3 evt)
    {
        if (minionBoss_s)
        {
            return;
        }
        if (player_v.GetComponent<playerControll>().direcao_v == "es" && direcao_v == "es")
        {
            maxDistance_v *= 1.05f;
        }
        if (player_v.GetComponent<playerControll>().direcao_v == "di" && direcao_v == "di")
        {
            maxDistance_v *= 1.05f;
        }
        if (distanciaColliderHit_v >= maxDistance_v) return;


        float val = forceDanoR;
        val = forceDanoR;
        if (distanciaColliderHit_v >= maxDistance_v)
        {
            val = 0;
        }
        else
        {
            if (distanciaColliderHit_v > maxDistance_v * 0.6f)
            {
                val = forceDanoR * 0.3f;
            }
        }
        evt *= val;
        if (myPoint_v)
        {
            myPoint_v.rigidbody.AddForce(evt * Time.deltaTime);
        }
    }
    /// <summary>
    /// Direction × force × deltaTime on the helper point; nothing happens without one.
    /// </summary>
    void addDirectionForce_f(Vector3 evt, float force)
    {
        if (myPoint_v)
        {
            myPoint_v.rigidbody.AddForce(evt * force * Time.deltaTime);
        }
    }


    /// <summary>
    /// The central damage path. It ignores hits when dead or, for ia8_v, when stunned. It stops
    /// movement, ends an ia5_v attack at once, and asks damageValue for the new life only while
    /// life is above 1. A life of 1 or less afterwards counts as death: at life 2, one point of
    /// damage kills in this call, and an enemy with maxLife_v 1 dies on any hit without the damage
    /// call.
    /// </summary>
    public void perdeLife_f(string evt, string evtTag)
    {
        if (morre_v)
        {
            return;
        }

        if (ia8_v)
        {
            if (deadRigth_v)
            {
                return;
            }
        }

        rigidbody.velocity = Vector3.zero;

        if (ia5_v)
        {
            StartCoroutine(endAttackIA5R_f(0));
        }

        corre_v = false;
        atack_v = false;

        // This is a local copy; the inverte field set by OnTriggerEnter is left untouched.
        int inverte = 1;
        if (player_v != null)
        {
            if (player_v.GetComponent<playerControll>().direcao_v != "di")
            {
                inverte = -1;
            }
        }
        else
        {
            print("player is null");
        }


        if (life_v > 1)
        {
            int lifeComp = life_v;
            life_v = damageValue.damageValue_f(evt, evtTag, life_v, player_v.GetComponent<playerControll>().getDiveSmashPluss_f(), name, achievments_s);
            if (ia8_v)
            {
                // The life actually lost feeds the ia8_v combo counter.
                if(!droppyB2_v)
                limitCombo_f(lifeComp - life_v);
            }
            player_v.GetComponent<player>().checkAudioHit_f(evt);
        }

        if (life_v <= 1)
        {

            // Mass 1 makes the death pushes below independent of the configured mass.
            rigidbody.mass = 1;

            morreHitHamer_v = damageValue.compareHamerDamage_f(evt);

            if (!morre_v)
            {
                switch (evt)
                {
                    // ap_e and hamerC_air send the enemy down: 1800 down and 144 sideways (forces
                    // × 0.018), using deadDown_v with a 2.5 s fallback explosion.
                    case "ap_e":
                        levaDano_v = true;
                        addForceDead_f(-transform.up * rigidbody.mass, 100000);

                        addForceDead_f(transform.right * inverte, 8000);

                        if (!deadDown_v)
                        {
                            deadDown_v = true;
                            StartCoroutine(deadDown_f());
                        }
                        break;

                    case "hamerC_air":
                        levaDano_v = true;
                        addForceDead_f(-transform.up * rigidbody.mass, 100000);
                        addForceDead_f(transform.right * inverte, 8000);
                        if (!deadDown_v)
                        {
                            deadDown_v = true;
                            StartCoroutine(deadDown_f());
                        }
                        break;

                    default:

                        // Other finishers send it sideways with deadRigth_v: 1440 for hammers, 900
                        // for the rest, with missile suffixes overriding the player's facing. A
                        // plain smash gets no push and explodes after 0.4 s instead.
                        if (morreHitHamer_v)
                        {
                            addForceDead_f(transform.right * inverte, 80000);
                        }
                        else
                        {
                            if (evt == damageValue.getNameMissel_f() + "Di")
                            {
                                inverte = 1;
                            }
                            if (evt == damageValue.getNameMissel_f() + "Es")
                            {
                                inverte = -1;
                            }

                            if (evt != damageValue.getNameSmash_f())
                            {
                                addForceDead_f(transform.right * inverte, 50000);
                            }
                            else
                            {
                                morreSmash_v = true;
                                StartCoroutine(explodeInTime_f(0.4f));
                            }
                        }
                        deadRigth_v = true;
                        break;
                }
            }
          
            // morre_f runs after the death motion has been chosen.
            morre_f();
        }
    }


    /// <summary>
    /// Boss minions drop exactly 10 mp and no pp, and their child "kickJump" gets a kickJump2 force
    /// of 35.
    /// </summary>
    public void setMyNumMinion_f(int evt)
    {
        myNumMminion_v = evt;
        dropItem_s.minQuant_mp = 10;
        dropItem_s.maxQuant_mp = 10;
        dropItem_s.minQuant_pp = 0;
        dropItem_s.maxQuant_pp = 0;
        transform.Find("kickJump").GetComponent<kickJump2>().forceSaltar_v = 35;
    }

    IEnumerator deadDown_f()
    {
        yield return new WaitForSeconds(2.5f);
        explode_f();
    }
    /// <summary>
    /// Counts the enemy once and retags it "enemieDead" so OnTriggerEnter skips it. It releases an
    /// ia6_v boss, removes the electric effects, and sets life to 0 so checkDeadEvent_f can fire. A
    /// minion loses its drop when condicaoMpMinion_f holds and otherwise keeps only mp; non-minions
    /// lose their helper point. The explosion comes later, from Update, a timer or
    /// checkDeadEvent_f.
    /// </summary>
    public void morre_f()
    {
        countEnemie_f();
        tag = "enemieDead";
        if (ia6_v)
        {
            GetComponent<enemieBossModfy>().desprende_f();
        }
        if (eletricLoop_a) Destroy(eletricLoop_a.gameObject);
        if (eletricAttack_a) Destroy(eletricAttack_a.gameObject);
        rotationDeath_v = transform.rotation;
        life_v = 0;
        morre_v = true;

        if (minionBoss_s)
        {
            if (condicaoMpMinion_f())
            {
                Destroy(dropItem_s);
            }
            else
            {
                dropItem_s.minQuant_pp = 0;
                dropItem_s.maxQuant_pp = 0;
            }
        }

        if (!minionBoss_s)
        {
            Destroy(myPoint_v.gameObject);
        }

        Destroy(GetComponent<rotationMirror>());
    }

    /// <summary>
    /// int.Parse throws if the price label is not an integer. It passes 10 to setMyMpGerado_f
    /// first, then returns true when the boss's generated mp exceeds the price or smash uses are
    /// available.
    /// </summary>
    private bool condicaoMpMinion_f()
    {
        string _precoStompy = main_s.getPrecoStompy_f().text;
        int _precoStompyInt = int.Parse(_precoStompy);
        minionBoss_s.setMyMpGerado_f(10);
        if (minionBoss_s.getMyMpGerado_f() > _precoStompyInt ||
            main_s.mainData_s.getSmashEnableNum_f() > 0)
        {
            return true;
        }
        else return false;
    }

    /// <summary>
    /// Records the kill. For enemies whose first tag is "Eventual", decrements the eventual count
    /// for the current difficulty. For numbers other than 17 without fixed appearance, it also
    /// lowers the live count and calls addEnemie_f.
    /// </summary>
    void countEnemie_f()
    {

        if (counted_v) return;

        mainGamePlay mainGPR = GameObject.FindWithTag("mainGamePlay").GetComponent<mainGamePlay>();

        counted_v = true;
        stats.saveEnemieDead_f(GetComponent<enemieRealName>().getName_f());
        if (GetComponent<tags>().tags_v[0] == "Eventual")
        {
            mainGPR.waveC_s[mainData.getDifficulty_f()].decrementEventual_f();
        }

        if (myNum_v != 17)
        {
            if (!GetComponent<myNum>().getFixApear_f())
            {
                mainGPR.enemiesCount_v[myNum_v]--;

                mainGPR.addEnemie_f(myNum_v);
            }
        }
    }
    /// <summary>
    /// Spawns the death effect at centerPoint_v (and the second one at centerPoint2_v when set),
    /// drops items, plays the player's enemy-death sound at the camera's depth, and destroys this
    /// object.
    /// </summary>
    public void explode_f()
    {
        rotationDeath_v = centerPoint_v.transform.rotation;
        Vector3 positionDeath_v = centerPoint_v.transform.position;
        Instantiate(effectDeath_v, positionDeath_v, rotationDeath_v);

        if (centerPoint2_v)
        {
            Instantiate(effectDeath2_v, centerPoint2_v.transform.position, rotationDeath_v);
        }
        if (dropItem_s)
        {
            dropItem_s.drop_f();
        }


        Vector3 pos = transform.position;
        pos.z = Camera.main.transform.position.z;
        addAudio.add_f(player_v.GetComponent<player>().getAudioEnemieDead_f(), pos);
        Destroy(gameObject);
    }



    /// <summary>
    /// Force on this body, not the helper, scaled by 0.018.
    /// </summary>
    void addForceDead_f(Vector3 evt, float force)
    {
        evt *= force;
        rigidbody.AddForce(evt * 0.018f);
    }
    public bool getMorre_f()
    {
        return morre_v;
    }

    public float getVel_f()
    {
        return vel_v;
    }

    /// <summary>
    /// Any value other than "di" counts as -1.
    /// </summary>
    public int getDirectionNum_f()
    {
        if (direcao_v == "di")
        {
            return 1;
        }
        else
        {
            return -1;
        }
    }



    public bool getDetectado_f()
    {
        return detectado_v;
    }
    /// <summary>
    /// While the player enters its detector, ia1_v attacks at most once per 0.1 s; hurt enemies
    /// start no attack.
    /// </summary>
    public void detectPlayerOn_f(GameObject myCollider, GameObject targetCollider)
    {
        if (!entrataFeita_v) return;
        
        if (!entrataFeita_v) return;
        if (dance_v) return;
        if (ia1_v)
        {
            if (!blockAction_v)
            {
                blockAction_v = true;
                StopCoroutine("blockActionAttack_f");
                StartCoroutine("blockActionAttack_f");
                actionAttack_f();
            }
        }
        
    }
    IEnumerator blockActionAttack_f()
    {
        yield return new WaitForSeconds(0.1f);
        blockAction_v = false;
    }
    /// <summary>
    /// Runs while the player stays in a detector, and only ia8_v acts. It aims and turns toward the
    /// detector side. It starts a volley when at the low hover height and not stunned. It flees
    /// sideways when resting at minAltura_v with the player within 6 units.
    /// </summary>
    public void detectPlayerStay_f(GameObject myCollider, GameObject targetCollider)
    {
        if (dance_v) return;
        if (!entrataFeita_v) return;
        targetDetected_v = targetCollider;
        if (ia8_v)
        {
            // During a non-droppyB2_v volley, the hover height is 15 while the player uses a power
            // and 13 otherwise.
            if (getShotingDropyB_f() && !droppyB2_v)
            {
                 if (targetDetected_v.GetComponent<playerControll>().getUsingPower_f())
                  {
                      alturaFlutuaBaixa_v = 15;
                  }
                  else
                  {
                      alturaFlutuaBaixa_v = 13;
                  }
                alturaFlutua_v = alturaFlutuaBaixa_v;
            }
          
            // Cancels the pending loss of detection that detectPlayerOff_f started, so brief exits
            // don't reset anything.
            StopCoroutine("endDetectadoDaly");

            // At the low hover height it aims at the player's child "pointHead"; otherwise it aims
            // at its own targetRotation_v position.
            if (alturaFlutua_v == alturaFlutuaBaixa_v)
            {
             miraEmPlayer_f(targetCollider.transform.Find("pointHead").transform.position);
            }
            else
            {
             miraEmPlayer_f(targetRotation_v.transform.position);
            }
            if (myCollider.name == "detectorEs")
            {

                detectado_v = true;

                if (direcao_v == "di")
                {
                    mudaDirecao_f("es");
                    updateDirection_f();
                    if (direcao_v == "di"&&!virado_v)
                    {
                        gr_v.animation.Play(anNameViraDi_v);
                        virado_v = true;
                    }

                    if (direcao_v == "es" && !virado_v)
                    {
                        gr_v.animation.Play(anNameViraEs_v);
                        virado_v = true;
                    }
                }

                // Detection stops the automatic direction flips; endDetectadoDaly restarts them.
                StopCoroutine("startAutoRandomDirection_f");

            }

            if (myCollider.name == "detectorDi")
            {

                detectado_v = true;

                if (direcao_v == "es")
                {
                    mudaDirecao_f("di");

                    if (direcao_v == "di"&&!virado_v)
                    {
                        gr_v.animation.Play(anNameViraDi_v);
                        virado_v = true;
                    }

                    if (direcao_v == "es" && !virado_v)
                    {
                        gr_v.animation.Play(anNameViraEs_v);
                        virado_v = true;
                    }
                }

                StopCoroutine("startAutoRandomDirection_f");
            }
            if (!droppyBshoting_v)
            {
                if (alturaFlutua_v == alturaFlutuaBaixa_v && !deadRigth_v)
                {
                    cancelAttackDroppyB_f();
                    an_v.Play("attack");
                    droppyBshoting_v = true;
                    if (!droppyB2_v)
                    {
                        GetComponent<cowardmodfy>().startAttackShoting_f();
                    }


                    if (attackBombardeio_v)
                    {
                        an_v.GetComponent<anEnemieAir_b>().stopBolhasFreneticas_f();
                        attackBombardeio_v = false;
                    }
                }
            }
            // A resting enemy (target minAltura_v) moves away from its facing, so facing "di"
            // pushes along -transform.right.
            if (!droppyBshoting_v)
            {
                if (alturaFlutua_v == minAltura_v && Vector3.Distance(targetCollider.transform.position, transform.position) <= 6)
                {
                    if (!levaDano_v)
                    {
                        if (direcao_v == "di")
                        {
                            myPoint_v.rigidbody.AddForce(-(transform.right * velScapeDroppyB) * Time.deltaTime);
                        }
                        else
                        {
                            myPoint_v.rigidbody.AddForce(transform.right * velScapeDroppyB * Time.deltaTime);
                        }
                    }
                }
            }
        }
    }
    /// <summary>
    /// For ia8_v, detection ends only 0.3 s later, through endDetectadoDaly.
    /// </summary>
    public void detectPlayerOff_f()
    {
        if (!entrataFeita_v) return;
        if (ia8_v)
        {
            StopCoroutine("endDetectadoDaly");
            StartCoroutine("endDetectadoDaly");
          
        }
        targetDetected_v = null;
    }
    /// <summary>
    /// Resets detection, resumes the automatic flips, returns to idle and ends any volley. Unless
    /// stunned, it re-aims over 10 short steps.
    /// </summary>
    IEnumerator endDetectadoDaly()
    {
        yield return new WaitForSeconds(0.3f);
        blockAction_v = false;
        detectadoEs_v = false;
        detectadoDi_v = false;
        detectado_v = false;
        StartCoroutine("startAutoRandomDirection_f");
        an_v.Play(anNameStand_v);
        cancelAttackDroppyB_f();
        if (!deadRigth_v)
        {
            StartCoroutine(tempLoopIA8(10));
        }
    }
    /// <summary>
    /// Each step waits at least 0.01 s, so one step happens per frame at most.
    /// </summary>
    IEnumerator tempLoopIA8(int numLoop)
    {
        for (int i = 0; i < numLoop; i++)
        {
            yield return new WaitForSeconds(0.01f);

            miraEmPlayer_f(targetRotation_v.transform.position);
        }
    }
    void cancelAttackDroppyB_f()
    {
        droppyBshoting_v = false;
        countDroppyBShot_v = 0;
    }

    void actionAttack_f()
    {
        if (levaDano_v) return;
        atack_v = true;
        an_v.Play("atack");
    }

    public int getQuantidadeDeDisparosDroppyB_f()
    {
        return quantidadeDeDisparosDroppyB_v;
    }

    /// <summary>
    /// For non-droppyB2_v, counts a shot of the volley and reports it to cowardmodfy; for
    /// droppyB2_v the counter is not advanced here. At quantidadeDeDisparosDroppyB_v shots the
    /// volley ends and the enemy rests at minAltura_v for 4 s. While the volley continues, the next
    /// shot animation is queued with a delay per difficulty 0, 1, 2: 1, 0.3 and 0 s for droppyB2_v,
    /// and 0.3, 0.3 and 0 s otherwise. Other difficulty values queue nothing.
    /// </summary>
    public void countDroppyBShot_f()
    {
        if (!droppyB2_v)
        {
            GetComponent<cowardmodfy>().countShot_f(countDroppyBShot_v);
            countDroppyBShot_v++;
        }
        if (countDroppyBShot_v >= quantidadeDeDisparosDroppyB_v && droppyBshoting_v)
        {
            an_v.Play(anNameStand_v);
            cancelAttackDroppyB_f();
            StopCoroutine("droppyCansado_f");
            StartCoroutine("droppyCansado_f", 4);
        }
        if(droppyBshoting_v)
        {
            StopCoroutine("newAnimShotCoward_f");
            if (droppyB2_v)
            {
                if (mainData.getDifficulty_f() == 0)
                {
                    StartCoroutine("newAnimShotCoward_f", 1f);
                }
                if (mainData.getDifficulty_f() == 1)
                {
                    StartCoroutine("newAnimShotCoward_f", 0.3f);
                }
                if (mainData.getDifficulty_f() == 2)
                {
                    StartCoroutine("newAnimShotCoward_f", 0);
                }
            }
            else
            {
                if (mainData.getDifficulty_f() == 0)
                {
                    StartCoroutine("newAnimShotCoward_f", 0.3f);
                }
                if (mainData.getDifficulty_f() == 1)
                {
                    StartCoroutine("newAnimShotCoward_f", 0.3f);
                }
                if (mainData.getDifficulty_f() == 2)
                {
                    StartCoroutine("newAnimShotCoward_f", 0);
                }
            }
        }
    }
    /// <summary>
    /// Alternates between "attack" and "attack 0" so each shot enters a fresh state.
    /// </summary>
    IEnumerator newAnimShotCoward_f(float seconds)
    {
        yield return new WaitForSeconds(seconds);
        if (an_v.GetCurrentAnimatorStateInfo(0).IsName("attack"))
        {
            an_v.Play("attack 0");
        }
        else
        {
            an_v.Play("attack");
        }
    }
    public bool getShotingDropyB_f()
    {
        return droppyBshoting_v;
    }

    /// <summary>
    /// While an ia8_v is stunned, spins 30 degrees per frame on the chosen axis and drifts the
    /// helper sideways each frame: 32000 × deltaTime normally, or 15000 in the opposite direction
    /// at the low hover height. At that height it also starts the bubble barrage once, with ±0.1
    /// ranges. Any volley is cancelled every frame.
    /// </summary>
    void rodaSemMorrer_f()
    {
        if (ia8_v)
        {
            if (deadRigth_v)
            {
                int inverte = this.inverte;
                if (alturaFlutua_v == alturaFlutuaBaixa_v)
                {
                    inverte *= -1;
                    if (!attackBombardeio_v)
                    {
                        an_v.GetComponent<anEnemieAir_b>().randomRangeBohlasFreneticasX_v = new Vector2(-0.1f, 0.1f);
                        an_v.GetComponent<anEnemieAir_b>().randomRangeBohlasFreneticasY_v = new Vector2(-0.1f, 0.1f); 
                        an_v.GetComponent<anEnemieAir_b>().startBolhasFreneticas_f();
                        attackBombardeio_v = true;
                    }
                    myPoint_v.rigidbody.AddForce(transform.right * 15000 * inverte * Time.deltaTime);
                   
                }
                else
                {
                    myPoint_v.rigidbody.AddForce(transform.right * 32000 * inverte * Time.deltaTime);
                   
                }
                switch (rotationAxis_v)
                {
                    case 0:
                        targetRotation_v.Rotate(30, 0, 0);
                        break;
                    case 1:
                        targetRotation_v.Rotate(0, 30, 0);
                        break;
                    case 2:
                        targetRotation_v.Rotate(0, 0, 30);
                        break;
                }
                droppyBshoting_v = false;
            }
        }
    }
    /// <summary>
    /// Sums the life lost per hit. At 8 or more, the enemy is stunned for 3 s and sinks to
    /// minAltura_v for 0.4 s. Example: hits of 3, 3 and 2 reach 8 on the third hit, and the sum
    /// resets to 0.
    /// </summary>
    void limitCombo_f(int evt)
    {
        cancelAttackDroppyB_f();
        if (limitLifeCombo_v < 8)
        {
            limitLifeCombo_v += evt;
        }
        if (limitLifeCombo_v >= 8)
        {
            deadRigth_v = true;
            limitLifeCombo_v = 0;
            StopCoroutine("droppyCansado_f");
            StartCoroutine("droppyCansado_f", 0.4f);
            StartCoroutine("cancelDeadRigth_f", 3);
        }
    }
    /// <summary>
    /// Turns targetRotation_v so its -up axis points at target. Each call steps every quaternion
    /// component by 8 × deltaTime of the remaining difference, about 13% per frame at 60 fps.
    /// </summary>
    private void miraEmPlayer_f(Vector3 target)
    {
        Quaternion rot;
        Vector3 dir = target - transform.position;

        rot = Quaternion.FromToRotation(-targetRotation_v.transform.up, dir) * targetRotation_v.transform.rotation;

        Vector4 dif;
        dif = new Vector4();
        float vel = 8;
        dif.x = targetRotation_v.transform.rotation.x - rot.x;
        dif.y = targetRotation_v.transform.rotation.y - rot.y;
        dif.z = targetRotation_v.transform.rotation.z - rot.z;
        dif.w = targetRotation_v.transform.rotation.w - rot.w;

        Quaternion r = targetRotation_v.transform.rotation;
        r.x -= dif.x * vel * Time.deltaTime;
        r.y -= dif.y * vel * Time.deltaTime;
        r.z -= dif.z * vel * Time.deltaTime;
        r.w -= dif.w * vel * Time.deltaTime;
        targetRotation_v.transform.rotation = r;

    }
    public float getAlturaFlutua_f()
    {
        return alturaFlutua_v;
    }
    /// <summary>
    /// Ends any volley, sinks to minAltura_v, and after wait seconds returns to the low hover
    /// height. It is started by name, so a new rest replaces a pending one.
    /// </summary>
    IEnumerator droppyCansado_f(float wait)
    {
        cancelAttackDroppyB_f();
        alturaFlutua_v = minAltura_v;
        yield return new WaitForSeconds(wait);
        alturaFlutua_v = alturaFlutuaBaixa_v;
    }
    /// <summary>
    /// After wait seconds, if still stunned, clears the stun, re-levels targetRotation_v with the
    /// body, goes idle and stops the barrage.
    /// </summary>
    IEnumerator cancelDeadRigth_f(int wait)
    {
        yield return new WaitForSeconds(wait);
        if (deadRigth_v){
            deadRigth_v = false;
            parado_v = true;
            targetRotation_v.transform.rotation = transform.rotation;
            an_v.Play(anNameStand_v);
            if (attackBombardeio_v)
            {
                an_v.GetComponent<anEnemieAir_b>().stopBolhasFreneticas_f();
                attackBombardeio_v = false;
            }
        }
    }
    public GameObject getTargetDetected_f()
    {
        return targetDetected_v;
    }
}
