/*
 * Runs one opponent of the player from its delayed entry through fighting to death and removal,
 * with its behaviour picked by the ia1_v–ia8_v flags. Awake and Start read components, scale
 * speeds by mass, roll a tougher variant in versoes_f and start addTumor_f; until that delay ends
 * the body drifts and stays out of play, and it takes hits only after destroyTumorEvent_f turns
 * the animator on. Each Update runs the flagged IA routine, handles landings, get-ups and deaths
 * on the ground, and picks animations in algoritimoAnimacao_f. Hits come in through OnTriggerEnter
 * or levaDanoCounter_f, which choose a hit animation and a push and call perdeLife_f to lower life
 * and, at zero, choose a death launch. Timers are coroutines started by name so each can be
 * stopped and restarted, and many bool fields carry the state these paths share.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The object must also carry Rigidbody, CapsuleCollider, gravidade, myNum, tags and enemieRealName
/// components and a child named "tumor", because Awake, Start and countEnemie_f fetch them and use
/// them directly. ia6_v and ia8_v also need a child named "colliderAttackCaida". Objects tagged
/// "mainGamePlay", "Player" and "smashCamera" must exist in the scene when Awake and Start run.
/// </summary>
public class enemie_a : MonoBehaviour {

        /// <summary>
        /// Rigidbody velocity in local axes, refreshed every Update. Only its y part is read: when
        /// it drops below -0.1 on the ground during a strong fall, Update restores normal gravity.
        /// </summary>
        private Vector3 localangularvelocity;

        private achievments achievments_s;

        /// <summary>
        /// Layer set when the delay in addTumor_f ends. IA8_f also puts it back whenever that
        /// variant is grounded, and uses layer 20 while it is in the air.
        /// </summary>
        public int myLayer_v = 9;

        /// <summary>
        /// Seconds a fallen body stays down before levanta_f stands it up. versoes_f overwrites it
        /// with 0.5 or 5 for the two ia3_v variants.
        /// </summary>
        public float secondTimeFall_v = 0.5f;

        /// <summary>
        /// Local y given to gr_v while lying down (caidoPosicaoCollider_f);
        /// defaultPosicaoCollider_f puts it back to 0.
        /// </summary>
        public float posicaoGRCaido_v = -0.1f; 

        /// <summary>
        /// Last wait in levanta_f before levantando_v is cleared and Update runs the IA routines
        /// again.
        /// </summary>
        public float timegetUpSecure_v = 0.1f;

        /// <summary>
        /// Index into main_s.enemiesCount_v, read from the myNum component in Start and used when
        /// countEnemie_f records the death.
        /// </summary>
        private int myNum_v;

        /// <summary>
        /// Starting life. versoes_f may overwrite it in Awake, and Start copies it into life_v
        /// afterwards, so the rolled value is the one that counts.
        /// </summary>
        public int maxLife_v;

        /// <summary>
        /// Current life, recomputed by damageValue.damageValue_f in perdeLife_f; a value of zero or
        /// less starts the death routing there.
        /// </summary>
        public int life_v;

        /// <summary>
        /// Run force. Awake multiplies it by the Rigidbody mass, so 10 on a mass of 3 becomes 30.
        /// IA_f swaps it to velAtack_v while the "atack" state plays and back to velR_v when
        /// running or idle.
        /// </summary>
        public float vel_v;

        /// <summary>
        /// Force used while the "atack" animator state plays; also multiplied by mass in Awake.
        /// </summary>
        public float velAtack_v;

        /// <summary>
        /// Player distance at or beyond which Update clears the velocity. addForce_f raises it to
        /// maxDis for a knockback, and zeraDistance drops it back to 0 after the clamp fires.
        /// </summary>
        public float maxDistance_v;

        /// <summary>
        /// Drift force used by escolhendoPosicao_f during the entry delay. Awake halves it on the
        /// "gamePlayNucleo" level, then Start multiplies it by a random 0.1–1.5, so a value of 100
        /// there ends between 5 and 75.
        /// </summary>
        public float velEscolhendoPosicao_v;

        /// <summary>
        /// Seconds neutroAttack_f keeps neutroAttack_v set.
        /// </summary>
        public float autoAtackTime_v;

        /// <summary>
        /// Player distance at or under which IA_f may start neutroAttack_f.
        /// </summary>
        public float minDistanceAutoAtack_v;

        /// <summary>
        /// Set while the ia8_v attack cycle runs (attackBullyBoss_f) and cleared by
        /// endAttackBrutty_f. While it is true IA8_f only applies the spin push and skips running
        /// and turning.
        /// </summary>
        public bool cicleAnimation_v;

        /// <summary>
        /// When true, addForce_f applies no knockback (it still sets maxDistance_v first).
        /// </summary>
        public bool pesado_v;

        /// <summary>
        /// Variant flags. Start and Update pick behaviour per flag and more than one branch can run
        /// if several are set; ia7_v goes through IA2_f together with ia2_v.
        /// </summary>
        public bool ia8_v;

        public bool ia7_v;

        public bool ia6_v;

        public bool ia5_v;

        public bool ia4_v;

        public bool ia3_v;

        public bool ia2_v;

        public bool ia1_v;

        /// <summary>
        /// Set by anDano_f when a hit animation plays and cleared by endDanoEvent_f, levanta_f and
        /// the ia6_v action coroutines; most IA routines stop before moving while it is true.
        /// </summary>
        public bool levaDano_v;

        /// <summary>
        /// Set once death starts, by morre_f or by Update when all enemies are destroyed.
        /// OnTriggerEnter and anDano_f ignore everything after that.
        /// </summary>
        public bool morre_v;

        /// <summary>
        /// Running flag switched by the start/stop coroutine pairs. correIA1_f and correIA5_f push
        /// only while it is set; correIA4_f does not read it.
        /// </summary>
        public bool corre_v;

        /// <summary>
        /// Idle flag recomputed by parado_f from the other state flags; it is true only when none
        /// of them is set.
        /// </summary>
        public bool parado_v;

        /// <summary>
        /// Set by strong hits and by the IA3 jump. While true, Update skips its velocity clamp and
        /// waits for the ground contact that plays the fall animation and starts levanta_f.
        /// </summary>
        public bool levaDanoStrong_v;

        /// <summary>
        /// While true, atacadoNoAr_f holds the body in the air with zero velocity and zero gravity
        /// for up to maxCountAtacadoNoAr_v Update calls.
        /// </summary>
        public bool atacadoNoAr_v;

        /// <summary>
        /// Set by a hit taken in the air; the next ground contact in Update plays a fall animation
        /// and starts levanta_f.
        /// </summary>
        public bool caiNoAr_v;

        public bool attacking_v;

        /// <summary>
        /// Gate for the landing checks in Update. checkGroundedPosDead_f sets it 0.1 s after a
        /// launch, so a launch that starts on the ground is not read as a landing at once.
        /// </summary>
        public bool checkGrounded_v;

        /// <summary>
        /// Set by inativo_f while a dead body is being removed; the IA routines and the
        /// landing-death check skip it.
        /// </summary>
        public bool inativado_v;

        /// <summary>
        /// True for autoAtackTime_v seconds after IA_f starts neutroAttack_f; algoritimoAnimacao_f
        /// plays the antiattack animation once for it, guarded by startNeutro_v.
        /// </summary>
        public bool neutroAttack_v;

        /// <summary>
        /// Set by levanta_f for ia3_v. While it is set, IA3_f disables the attack colliders,
        /// anDano_f uses the "hitVirado" names and smashKick_f plays "poing" on gr_v instead of a
        /// hit state.
        /// </summary>
        public bool viradoIA3_v;

        /// <summary>
        /// Guard state of the ia6_v variant. While it is set and the player is in front
        /// (vendoPlayerIA6_v), OnTriggerEnter turns a hit into a block reaction or a guard break
        /// and returns.
        /// </summary>
        public bool bloking_v;

        /// <summary>
        /// True for the length of levanta_f; Update runs no IA routine while it is set.
        /// </summary>
        private bool levantando_v;

        /// <summary>
        /// When assigned, anDano_f only adds a one-off color flash to this object and returns,
        /// without playing a hit state or setting levaDano_v.
        /// </summary>
        public GameObject piscaOndano_v;

        public GameObject activeObjOnDestroyTumor_v;

        public GameObject gr_v;

        /// <summary>
        /// Prefabs picked by index in addHitEffect_f. Callers use indices 0 to 4, so the array
        /// needs five entries once those hits happen.
        /// </summary>
        public GameObject[] hitEffect_v;

        /// <summary>
        /// Objects destroyed by destroyOnMorre_f when death starts; null entries are skipped.
        /// </summary>
        public GameObject[] destroyOnMorre_v;

        public GameObject hitEffectStrong_v;

        public GameObject hitEffectSmash_v;

        public Transform ps_v;

        public GameObject effectDestroyTumor_v;

        public GameObject objActiveOnStartIA_v;

        public GameObject effectDeath_v;

        /// <summary>
        /// Reference point for the death effect in explodeEvent_f, the smash effect in smashKick_f
        /// and the ia5_v raycasts.
        /// </summary>
        public GameObject centerP_v;

        public GameObject geoMetria_v;

        /// <summary>
        /// Prefab spawned as the sound when a blocking ia6_v variant absorbs a hit.
        /// </summary>
        public GameObject audioImmune_v;

        public GameObject effectSmashGround_v;

        public GameObject doubleAttackSpikeShell_v;

        /// <summary>
        /// Object shown while the ia6_v variant blocks smashes. While it is active, OnTriggerEnter
        /// ignores smash hits. Awake destroys it in the wave-29 case, and endBlockSmash_f returns
        /// early when it is missing.
        /// </summary>
        public GameObject blockSmashObj_v;

        public Animator an_v;

        /// <summary>
        /// Name of the next hit state for anDano_f. Most hit paths alternate it between a name and
        /// the same name plus " 0", so two hits in a row ask the animator for two differently named
        /// states rather than repeating the state already set.
        /// </summary>
        public string anDano_v;

        /// <summary>
        /// Facing and move side, either "di" or "es". The corre functions push along
        /// transform.right for "di" and along -transform.right otherwise.
        /// </summary>
        public string direcao_v;

        /// <summary>
        /// When assigned, versoes_f rolls against its getPorcent1_f value to choose the tougher
        /// variant.
        /// </summary>
        public versaoFortePorWave versaoPorcent_s;
    
        /// <summary>
        /// Component that algoritimoAnimacao_f and other paths switch on or off depending on
        /// attacking, idle and variant state.
        /// </summary>
        public pushOnCollider noPush_s;
    
        public dropItem dropItem_s;

        /// <summary>
        /// Attack colliders. Several paths read element 0 directly (IA_f, IA2_f, cancelAttack_f,
        /// perdeLife_f, lading_f), so the array must hold at least one entry. versoes_f rebuilds it
        /// for the first ia3_v variant.
        /// </summary>
        public hitPlayer[] colliderAttack_v;

        /// <summary>
        /// Local position given to centerP_v just before the final explosion in inativo_f, one
        /// value per facing, so the death effect appears where the lying body is.
        /// </summary>
        public Vector3 localCenterPDeath_di = new Vector3(0.86f, 0.19f, 0);
    
        public Vector3 localCenterPDeath_es = new Vector3(0.86f, 0.19f, 0);

        /// <summary>
        /// Lets OnTriggerEnter run levaSmashBasicEvent_f for a plain smash, and lets smashKick_f
        /// take life for it.
        /// </summary>
        public bool levaSmashAtackThisScript_v = true;

        public bool levaSmashPlussCenterAtackThisScript_v = true;

        private Rigidbody rg_v;
    
        /// <summary>
        /// Mass-scaled run force saved in Awake and copied back into vel_v when running or idle.
        /// IA5_f overwrites it with 10500 once the body starts following a target.
        /// </summary>
        private float velR_v;

        /// <summary>
        /// Distance used by addForce_f to scale the knockback. OnTriggerEnter sets it from the
        /// hitting collider just before the push, and Update overwrites it with the player distance
        /// every frame.
        /// </summary>
        private float distanciaColliderHit_v;

        /// <summary>
        /// Threshold for the 0–3 roll in startCorre_f: 1 within 3 units of the player, 2 farther
        /// away.
        /// </summary>
        private int attackProbability_v;

        /// <summary>
        /// Limit for countAtacadoNoAr_v, set to 30 in Awake. atacadoNoAr_f counts Update calls up
        /// to it and then lets the body fall; every new hit resets the count to 0.
        /// </summary>
        private int maxCountAtacadoNoAr_v;

        private int countAtacadoNoAr_v;

        /// <summary>
        /// True from Awake until the delay in addTumor_f ends; the IA routines, the corre functions
        /// and detectPlayerStay_f do nothing while it is set.
        /// </summary>
        private bool escolhendoPosicao_v;

        /// <summary>
        /// Set by direcao_f after it plays a turn, so the turn plays once. Choosing a new direction
        /// (mudaDirecao_f, bombSeguePlayer_f, perdeLife_f and others) clears it so the next
        /// direcao_f call can turn again.
        /// </summary>
        private bool virado_v = false;

        /// <summary>
        /// Set when a hit in the air slams the body down. perdeLife_f and OnTriggerEnter ignore
        /// hits until the ground check in Update clears it on landing.
        /// </summary>
        private bool arremessadoAoSolo_v = false;

        /// <summary>
        /// Set by the jump-attack events and by the ia7_v air recovery. Update plays the landing
        /// animation and a ground smash effect at touchdown, and perdeLife_f clears it.
        /// </summary>
        private bool jumpAtackIA6_v = false;

        /// <summary>
        /// Pauses IA6_f and IA8_f; blockIATime_f sets it for the given seconds after an ia6_v slam.
        /// </summary>
        public bool blockIA_v = false;

        /// <summary>
        /// When true, the distance clamp in Update leaves the velocity alone; it is set by the slam
        /// paths and by permiteDeslocamentoOnEvent_f.
        /// </summary>
        private bool permiteDeslocamento_v = false;

        /// <summary>
        /// Chosen in versoes_f for one ia3_v variant; it switches IA3_f to a jump-and-land cycle
        /// and changes which hits are ignored.
        /// </summary>
        private bool comport2SpikeShell_v = false;

        /// <summary>
        /// Last direction for which direcao_f played a turn; a turn plays only when direcao_v
        /// differs from it.
        /// </summary>
        public string lastDirecao_v;

        /// <summary>
        /// Set by configLapadaRigth_f for 0.9 s; IA2_f does nothing while it is set.
        /// </summary>
        private bool lapadaRigthSemMorrer_v = false;

        private GameObject player_v;

        private GameObject cameraSmash_v;

        /// <summary>
        /// Empty child 3 units above the body, made in Start; IA_f switches it on and off, and
        /// smashKick_f moves the player onto it.
        /// </summary>
        private GameObject pointHead_v;

        private GameObject tumor_v;

        /// <summary>
        /// Rotation saved in morre_f and used for the death effect in explodeEvent_f.
        /// </summary>
        private Quaternion rotationDeath_v;

        /// <summary>
        /// gr_v scale saved in Awake and restored when a turn plays or an attack starts.
        /// </summary>
        private Vector3 defaultGrScale_v;

        private mainGamePlay main_s;

        private playerControll PC_s;

        private gravidade gravidade_s;

        public string anNameStand_v = "stand";

        public string anNamejumpAttackIA2_v = "atack";

        public string anNameAntiAttackIA2_v = "antiAtackIA2";

        /// <summary>
        /// Fast and default antiattack state names built in Start. levanta_f switches ia7_v to the
        /// fast one and recoveryAntiAttackEvent puts the default back.
        /// </summary>
        private string anNameAntiAttackIA2FastIa7_v;

        private string anNameAntiAttackIA2Default_v;

        public string anNameGroundedFall_v = "groundedDead_a";

        public string anNameGroundedFallMorto_v = "groundedDead_a";

        public string anNameLapadaStrongSemMorrer_v = "lapadaUp";

        public string anNameGetUpFall_v = "getUp";

        public string anNameMorreLapada_v = "dead_a";

        public string anNameMorreLapadaStrong_v = "dead_b2";

        public string animNameViraEs_v = "enemieA_vira_di_es";

        public string animNameViraDi_v = "enemieA_vira_es_di";

        /// <summary>
        /// Ground-hit state names indexed like damageValue.getNameGP_f; OnTriggerEnter reads
        /// indices 0 to 6.
        /// </summary>
        public string[] hitAnNameGP_v = new string[] { "hit_a", "hit_a", "hit_b","hit_b","hit_a", "hit_c", "hit_b" , "hit_a" };

        /// <summary>
        /// Air-hit state names indexed like damageValue.getNameAP_f; OnTriggerEnter reads indices 0
        /// to 6, every entry of the array.
        /// </summary>
        public string[] hitAnNameAP_v = new string[] { "hit_a", "hit_a", "hit_b", "hit_b", "hit_a", "hit_b" , "hit_b" };

        public string hitAnNameSmash_v = "hit_c";

        public string hitAnNameSmashLaterais_v = "hit_a";

        public string amorteceAttackIA6_v = "amorteceAtack";

        /// <summary>
        /// Counter set to 6 in Start and after some strong hits, and recomputed by
        /// damageValue.damageValue2_f in perdeLife_f. When it is 0 or less, the next qualifying
        /// grounded hit on an ia7_v body takes the branch in OnTriggerEnter that runs
        /// configLapadaRigth_f and resets it to 6.
        /// </summary>
        private int menos8xLife_spazz;

        /// <summary>
        /// Standing capsule height and center saved in Awake, and a crouched pair (height 0, center
        /// y 0.35) used while the ia3_v variants lie down or land.
        /// </summary>
        private float heightCollider_v;

        private Vector3 centerCollider_v;

        private float heightDownCollider_v;

        private Vector3 centerDownCollider_v;

        private bool smashEnable_v = true;

        private RaycastHit myVision;

        /// <summary>
        /// Knockback sign from the player's facing: -1 when the player's direcao_v is not "di", 1
        /// otherwise. perdeLife_f sets it on each hit before the pushes read it.
        /// </summary>
        private int inverte = 1;

        /// <summary>
        /// Base knockback force in addForce_f before the air, distance and player factors are
        /// applied.
        /// </summary>
        public float foceDanoR = 8000;

        private anEnemieA an_s;

        /// <summary>
        /// Set in Awake when the stored wave is 29; it stops the AI start, the ia6_v block
        /// reactions and the smash block.
        /// </summary>
        private bool dance_v = false;

        /// <summary>
        /// While true, OnTriggerEnter ignores every hit. blockTrigger_f sets it for a given time,
        /// and several strong hits open such a window so one attack counts once.
        /// </summary>
        private bool blockTrigger_v = false;

        public bool breakBlock_v = false;

        /// <summary>
        /// Set for 1 s by the ia7_v counter branch in OnTriggerEnter; OnTriggerEnter and
        /// levaDanoCounter_f ignore hits meanwhile.
        /// </summary>
        private bool blockLevaDano_v = false;

        /// <summary>
        /// Knockback range: addForce_f copies it into maxDistance_v and uses it as the top of the
        /// distance range when scaling the force.
        /// </summary>
        private float maxDis = 1.5f;

        private float sensReduzForce = 0.5f;

        public float jumpSmashKickInfluencePluss_v = 0;

        /// <summary>
        /// Name of the last attack taken. The temporary copy is cleared 0.1 s later by
        /// lastHitTemp_f, so for that short time Update can skip the ground-death check after a
        /// tornado hit.
        /// </summary>
        private string lastHit_v;

        private string lastHitTemp_v;

        /// <summary>
        /// Makes countEnemie_f report this death once, even though morre_f and explodeEvent_f both
        /// call it.
        /// </summary>
        private bool counted_v = false;

        /// <summary>
        /// True while lying down after a fall; when it is set together with morre_v, Update zeroes
        /// the velocity every frame.
        /// </summary>
        private bool caidoMorto_v = false;

        /// <summary>
        /// Set by the upward death launches; the ground-death check in Update then never runs for
        /// this body.
        /// </summary>
        private bool deadUp_v = false;

        /// <summary>
        /// When set and the jump-attack state plays, Update advances attackType_v once and clears
        /// it.
        /// </summary>
        private bool checkTypeAttack_v = false;

        /// <summary>
        /// Ground state from the previous Update, compared with gravidade_s to find the frame the
        /// body leaves the ground.
        /// </summary>
        private bool grounded_v = false;

        /// <summary>
        /// Blocks the attack roll in startCorre_f and most of IA8_f. It is true from Awake until 2
        /// s after destroyTumorEvent_f, and briefly after endAttackBrutty_f.
        /// </summary>
        private bool blockAttack_v = false;

        /// <summary>
        /// Marker of where an attack began; IA_f ends the attack once the body is 5 units from it.
        /// </summary>
        private GameObject startAttackPoint_v;

        /// <summary>
        /// For ia7_v: -1 when "detectaDi" sees the player using a power, 1 for "detectaEs", else 0.
        /// It is passed to mudaDirecao_f, where only 1 gives "di".
        /// </summary>
        private int directionDettect_v;
        private bool blockAttackIa4_v = false;

        /// <summary>
        /// Spot where ia8_v last saw the player; IA8_f pushes its jump toward it with a force that
        /// grows with the distance.
        /// </summary>
        private GameObject pointDetect_v;

        /// <summary>
        /// Sign of the body's own facing: 1 for "di", -1 otherwise; Update, IA6_f and IA8_f refresh
        /// it.
        /// </summary>
        private int inverteThis = 1;

        public Transform targetSegueIA5_v;

        public bool seguindoIA5_v = false;

        private RaycastHit rayIa5Es_v;

        private RaycastHit rayIa5Di_v;

        /// <summary>
        /// True when an ia5_v raycast finds the player within 0.8 units; IA5_f stops running while
        /// it is set.
        /// </summary>
        private bool encostandoPlayer_v = false;

        /// <summary>
        /// Set for 0.5 s after IA6_f turns to face a player found behind; it stops another turn and
        /// stops sorteiDirecao_f meanwhile.
        /// </summary>
        private bool percebendoCostasIA6_v;

        /// <summary>
        /// Flags for the ia6_v far and near actions; while either is set, Update skips the
        /// animation picker and IA6_f does not run.
        /// </summary>
        public bool acaoLonge_v;

        public bool acaoPerto_v;

        public bool vendoPlayerIA6_v;

        /// <summary>
        /// Wait chosen by acaoPerto_f and blockSmash_f.
        /// </summary>
        private float numWait_v = 0;

        private bool rearyJump_v = true;

        /// <summary>
        /// True during the jump of the IA2 jump attack, from take-off until IA2_f sees the landing.
        /// </summary>
        public bool jumpIA2_v = false;

        /// <summary>
        /// Set for 0.2 s after the IA2 jump starts, so the landing check cannot fire before the
        /// body has left the ground.
        /// </summary>
        private bool blockJumpIA2_v = false;

        /// <summary>
        /// 0 or 1. For ia7_v, 0 selects the running antiattack in IA2_f; Update flips it after each
        /// jump attack.
        /// </summary>
        private int attackType_v = 0;

        private bool jumping_v = false;

        private bool blockJump_v = false;

        /// <summary>
        /// Set while the spike-shell variant sits landed. It changes which hits are ignored and
        /// whether IA3_f enables the attack colliders.
        /// </summary>
        private bool lading_v = false;

        private bool spazzy8xLevanta = false;

        /// <summary>
        /// Set while ia8_v waits 0.1 s for attackBullyBoss_f, so detectPlayerStay_f does not start
        /// a second attack.
        /// </summary>
        private bool waitAttack_v = false;

        /// <summary>
        /// Makes algoritimoAnimacao_f play the antiattack once per neutroAttack_f run;
        /// neutroAttack_f clears it at the end.
        /// </summary>
        private bool startNeutro_v = false;

        private bool recoveringAttackAirSpazzy_v;

        // Use this for initialization
        void Awake () {

                // Awake runs before any Start, so versoes_f and the mass scaling below are done
                // before Start copies maxLife_v and before the IA coroutines read the speeds.
                rg_v = GetComponent<Rigidbody>();

                // In the wave-29 case the body faces "es", plays the idle as "dance", loses the
                // modfyEnemieBully component and smash block, and drops only the item type whose
                // fields end in _pp.
                if (PlayerPrefs.GetInt("wave") == 29) {

                        dance_v = true;

                        anNameStand_v = "dance";

                        if (GetComponent<modfyEnemieBully>()) {

                                Destroy(GetComponent<modfyEnemieBully>());
                        }

                        direcao_v = "es";

                        // mudaDirecao_f turns every value but 1 into "es", so -1 gives "es" here,
                        // the same value set on the line above.
                        mudaDirecao_f(-1);

                        if (ia1_v) {

                                transform.Find("ps").transform.localEulerAngles = new Vector3(0,265,0);
                        }

                        if (ia6_v) {

                                Destroy(blockSmashObj_v);
                        }

                        playAnimationGR_f(animNameViraEs_v);

                        // Moves the _mp drop count into _pp. With pp min 2 and max 5 and mp max 3:
                        // max_pp becomes 8, min_pp becomes 8 − 2 = 6, and the mp counts become 0.
                        dropItem_s.maxQuant_pp += dropItem_s.maxQuant_mp;
                        dropItem_s.maxQuant_mp = 0;
                        dropItem_s.minQuant_mp = 0;
                        int a = dropItem_s.minQuant_pp;
                        dropItem_s.minQuant_pp = dropItem_s.maxQuant_pp - a;
                        dropItem_s.numPorcentPP_v = 100;
                }

                // Halving here and the random factor in Start both apply, in this order.
                if (Application.loadedLevelName == "gamePlayNucleo") {

                        velEscolhendoPosicao_v *= 0.5f;
                }

                an_s = an_v.GetComponent<anEnemieA>();

                // Attacks stay blocked until destroyTumorEvent_f starts blockAtack_f, which clears
                // the flag 2 s later.
                blockAttack_v = true;

                main_s = GameObject.FindWithTag("mainGamePlay").gameObject.GetComponent<mainGamePlay>();

                achievments_s = main_s.GetComponent<achievments>();

                // Standing capsule saved before any crouch changes it, so the ia3_v code can
                // restore it.
                heightCollider_v = GetComponent<CapsuleCollider>().height;

                centerCollider_v = GetComponent<CapsuleCollider>().center;

                heightDownCollider_v = 0.0f;

                centerDownCollider_v = new Vector3(0, 0.35f, 0);

                // Scaling by mass lets the same inspector values move heavier bodies about as
                // fast; velR_v below keeps the scaled run value.
                vel_v *= rg_v.mass;

                velAtack_v *= rg_v.mass;

                attackProbability_v = 2;

                velR_v = vel_v;

                // Picks a random side for the drift during the entry delay.
                randomDirection_f(); 

                escolhendoPosicao_v = true;

                // The animator stays off until destroyTumorEvent_f; OnTriggerEnter ignores all
                // hits while it is inactive.
                an_v.gameObject.active = false;

                maxCountAtacadoNoAr_v = 30;

                player_v = GameObject.FindWithTag("Player").gameObject;

                // No collisions with the player during the entry delay; addTumor_f turns them back
                // on.
                setIgnoreCollisionPlayer_f(true);

                defaultGrScale_v = gr_v.transform.localScale;

                // Has to run before Start copies maxLife_v into life_v.
                versoes_f();

	}

        /// <summary>
        /// Rolls an integer 0–99 per variant and takes the tougher version when it is below
        /// versaoPorcent_s.getPorcent1_f(); with 30 returned, 30 of the 100 outcomes pick it. The
        /// scale is always computed from the scale read at entry, so several flags do not compound
        /// it.
        /// </summary>
        private void versoes_f() {

                if (!versaoPorcent_s) {

                  return;
                }

                float num;

                float num1 = transform.localScale.x;

                float num2;

                if (ia3_v) {

                  // Random.Range with int bounds returns 0 to 99; the result is stored in a float.
                  num = Random.Range(0,100);

                  if (num < versaoPorcent_s.getPorcent1_f()) {

                    maxLife_v = 6;

                    comport2SpikeShell_v = true;

                    // Rebuilds the array from two named children, gives the first the
                    // defence-breaking hit flags and destroys the second. The destroyed entry
                    // stays in slot 1, and the loops that test each element skip it.
                    colliderAttack_v = new hitPlayer[2];

                    colliderAttack_v[0] = transform.Find("colliderAttack1").GetComponent<hitPlayer>();

                    colliderAttack_v[1] = transform.Find("colliderAttack2").GetComponent<hitPlayer>();

                    colliderAttack_v[0].strongPlusQuebraDefesa_v = true;

                    colliderAttack_v[0].blockHammer_v = true;

                    colliderAttack_v[0].drillQuebraDefesa_v = true;

                    Destroy(colliderAttack_v[1].gameObject);

                    colliderAttack_v[0].GetComponent<levaHit>().enabled = true;

                    secondTimeFall_v = 0.5f;

                    anNameGroundedFall_v = "groundedDead_a";

                  } else {

                    // The other variant: double life, 10% larger, no spike cycle, a 5 s stay down
                    // after falls and "virado" as its fall animation.
                    maxLife_v = 12;

                    num2 = num1*1.1f;

                    transform.localScale = new Vector3(num2,num2,num2);

                    comport2SpikeShell_v = false;

                    secondTimeFall_v = 5;

                    anNameGroundedFall_v = "virado";
                  }
                }

                // Tougher version: 12 life, 15% larger and tinted by mudaCorParaCorResistencia_f;
                // otherwise 6 life.
                if (ia1_v) {

                    num = Random.Range(0,100);

                    if (num < versaoPorcent_s.getPorcent1_f()) {

                      maxLife_v = 12;

                      num2 = num1*1.15f;

                      transform.localScale = new Vector3(num2,num2,num2);

                      mudaCorParaCorResistencia_f();

                    } else {

                      maxLife_v = 6;
                    }
                }

                // Tougher version: 42 life, 10% larger and tinted; otherwise 24 life.
                if (ia6_v) {

                    num = Random.Range(0,100);

                    if (num < versaoPorcent_s.getPorcent1_f()) {

                      maxLife_v = 42;

                      num2 = num1*1.1f;

                      transform.localScale = new Vector3(num2,num2,num2);

                      mudaCorParaCorResistencia_f();

                    } else {

                      maxLife_v = 24;
                 }
               }
        }

        /// <summary>
        /// Builds a tint from 0–255 channel values passed through proporcao.getProporcao_f with a
        /// 0–255 source and 0–1 target range, as Unity Color takes its channels in 0–1, and applies
        /// it to geoMetria_v's material.
        /// </summary>
        private void mudaCorParaCorResistencia_f() {

              float r = 255;

              float g = 252;

              float b = 129;

              r = proporcao.getProporcao_f(r,0,255,0,1);

              g = proporcao.getProporcao_f(g,0,255,0,1);

              b = proporcao.getProporcao_f(b,0,255,0,1);

              geoMetria_v.gameObject.renderer.material.color = new Color(r,g,b,1);
        }

        private void randomDirection_f() {

                // int Random.Range(0,2) gives 0 or 1, so each side has even odds: 0 sets "es", 1
                // sets "di".
                int num = Random.Range (0,2);

          if (num == 0) {

                  direcao_v = "es";
          }

          if(num != 0) {

                  direcao_v = "di";
          }
        }

        /// <summary>
        /// Plays the turn animation that matches direcao_v on gr_v; Start uses it for ia2_v instead
        /// of starting the run cycle.
        /// </summary>
        public void playDirectionAnimation_f() {

            if(direcao_v == "di") {

                playAnimationGR_f(animNameViraDi_v);

            } else {

                playAnimationGR_f(animNameViraEs_v);
            }  
        }

        // Use this for initialization
        void Start () {

                 // Runs after every Awake, so maxLife_v already holds the rolled value when it is
                 // copied into life_v here.
                 gravidade_s = GetComponent<gravidade>();

                 tumor_v = transform.Find("tumor").gameObject;

                 life_v = maxLife_v;

                 cameraSmash_v = GameObject.FindWithTag("smashCamera").gameObject;

                 // Point 3 units above the body; smashKick_f moves the player onto it.
                 pointHead_v = new GameObject("pointHead");

                 pointHead_v.transform.parent = transform;

                 Vector3 pos = new Vector3(0,3,0);

                 pointHead_v.transform.localPosition = pos;

                 // Starts the entry delay; the body stays out of play until it ends.
                 StartCoroutine(addTumor_f());

                 velEscolhendoPosicao_v *= Random.Range(0.1f,1.5f);

                 // The run/attack cycle starts here for ia1_v, ia4_v and ia5_v, unless ia2_v is
                 // also set, in which case only the facing animation plays. ia3_v, ia6_v and ia8_v
                 // start their own cycles below.
                 if (!ia2_v) {

                     if (ia1_v || ia4_v || ia5_v) {

                           startIA_f();
                     }
                 } else {

                     playDirectionAnimation_f();
                 }

                 if (ia3_v) {

                   startIA3_f();
                 }

                 if (ia6_v) {

                     startIA6_f();
                 }

                 if (ia8_v) {

                     startIA8_f();
                 }

                 PC_s = GameObject.FindWithTag("Player").GetComponent<playerControll>();

                 menos8xLife_spazz = 6;

                 anNameAntiAttackIA2Default_v = anNameAntiAttackIA2_v;

                 // State name for ia7_v after getting up: the default antiattack name with
                 // "FastIa7" appended.
                 anNameAntiAttackIA2FastIa7_v = anNameAntiAttackIA2Default_v + "FastIa7";

                 myNum_v = GetComponent<myNum>().getMyNum_f();

                 if (ia2_v) {

                     // On difficulties 0 and 1, ia2_v uses "antiAtack" instead of its own
                     // antiattack state.
                     if (mainData.getDifficulty_f() == 0 || mainData.getDifficulty_f() == 1) {

                           anNameAntiAttackIA2_v = "antiAtack";
                     }
                 }

                 if (ia5_v && Application.loadedLevelName == "gamePlayNucleo") {

                     // For ia5_v on "gamePlayNucleo" it drops 10 of the _mp item and adds them to
                     // the level count, but only while that count is under 80, strong mode is off
                     // and the saved wave is 4; otherwise its dropItem component is removed and
                     // nothing drops.
                     if (main_s.getCountMpNucleoBomby_f() < 80 && main_s.mainData_s.getStrongEnableNum_f() == 0 && mainData.loadWave_f() == 4) {
             
                         dropItem_s.minQuant_mp = 10;

                         dropItem_s.maxQuant_mp = 10;

                         main_s.addCountMpNucleoBomby_f(10);

                     } else {

                         Destroy(dropItem_s);
                     }

                 }
	}

        /// <summary>
        /// Waits a random 1–5 s (for fixed-appearance spawns) or 0.5–6 s, during which
        /// escolhendoPosicao_f drifts the body. Then it shows the tumor, ends escolhendoPosicao_v,
        /// gives the tag "enemie" and myLayer_v, restores player collisions, and one second later
        /// turns the attack components on.
        /// </summary>
        private IEnumerator addTumor_f() {

            float numR;

            if (GetComponent<myNum>().getFixApear_f()) {

                 numR = Random.Range(1f,5f);
            } else {

                 numR = Random.Range(0.5f,6);
            }

            yield return new WaitForSeconds(numR);

            tumor_v.gameObject.active = true;

            if (objActiveOnStartIA_v) {

                objActiveOnStartIA_v.gameObject.active = true;
            }

            // Ending this flag lets the IA routines and detectPlayerStay_f act; OnTriggerEnter
            // still waits for destroyTumorEvent_f to switch the animator on.
            escolhendoPosicao_v = false;

            // OnTriggerEnter treats a hit as a normal damage hit only while the tag is "enemie",
            // so the body can be damaged from here on.
            tag = "enemie";

            gameObject.layer = myLayer_v;

            setIgnoreCollisionPlayer_f(false);

            if (ia3_v || ia5_v || ia6_v) {

              noPush_s.enabled = true;
            }

            if (GetComponent<ignoreRayPlayerOnImmune>()) {

              GetComponent<ignoreRayPlayerOnImmune>().enabled = true;
            }

            yield return new WaitForSeconds(1f);

            // changeActiveAtacksEnable_f switches only the hitPlayer components; their colliders
            // are left as they are.
            changeActiveAtacksEnable_f(true);
        }

        private void caidoPosicaoCollider_f() {

                // Keeps gr_v's local x, lowers its y to posicaoGRCaido_v and takes z from this
                // object's own local z.
                gr_v.transform.localPosition = new Vector3(gr_v.transform.localPosition.x, posicaoGRCaido_v, transform.localPosition.z);
        }

        private void defaultPosicaoCollider_f() {

                gr_v.transform.localPosition = new Vector3(gr_v.transform.localPosition.x, 0, transform.localPosition.z);
        }

        public void changeZ_f(float evt) {

              transform.position = new Vector3 (transform.position.x, transform.position.y, evt);
        }

        private IEnumerator checkCplayerForAddTumor_f() {

            yield return new WaitForSeconds(0.5f);

            StartCoroutine(addTumor_f());
        }

        /// <summary>
        /// Sets the capsule radius to 0.38, leaves a tumor-destroy effect at local (0, 1, -5)
        /// unparented so it stays in the world, switches the animator on so hits are accepted,
        /// blocks attacks for 2 s and destroys the tumor.
        /// </summary>
        public void destroyTumorEvent_f() {

            Vector3 pos = new Vector3 (0, 0, -5);

            GetComponent<CapsuleCollider>().radius = 0.38f;

            GameObject effect = Instantiate(effectDestroyTumor_v, pos, transform.rotation) as GameObject;

            effect.transform.parent = transform;

            pos.x = 0;

            pos.y = 1;

            effect.transform.localPosition = pos;

            effect.transform.parent = null;

            an_v.gameObject.active = true;

            StartCoroutine(blockAtack_f(2f));

            Destroy(tumor_v.gameObject);

            // The spike-shell variant starts in its "land" state, which begins its jump cycle.
            if (comport2SpikeShell_v) {
            
                an_v.Play("land");
            }

            if (noPush_s) {

                    noPush_s.enabled = true;
            }

            if (activeObjOnDestroyTumor_v) {

                    activeObjOnDestroyTumor_v.gameObject.SetActive(true);
            }
        }

        public string getDirection_f() {

          return direcao_v;
        }

        private void levaDanoPlayer_f() {

          player_v.GetComponent<playerControll>().levaDano_f(direcao_v, 0, true);

          setIgnoreCollisionPlayer_f(true);

          addHitEffect_f(0);
        }

        public void setBlockTrigger_f(bool evt) {

            blockTrigger_v = evt;
        }

        /// <summary>
        /// Started by name so StopCoroutine("blockTrigger_f") can cancel a running window before a
        /// new one begins; otherwise an older run could clear the flag early.
        /// </summary>
        private IEnumerator blockTrigger_f(float evt) {

            blockTrigger_v = true;

            yield return new WaitForSeconds(evt);

            blockTrigger_v = false;
        }

        public void setSmashEnable_f(bool evt) {

                smashEnable_v = evt;
        }

        public bool getSmashEnable_f() {

                return smashEnable_v;
        }

private IEnumerator lapadRigthSemMorrer_f(float evt) {

yield return new WaitForSeconds(evt);

        lapadaRigthSemMorrer_v = false;
}

/// <summary>
/// Strong side launch that does not kill: it marks lapadaRigthSemMorrer_v for 0.9 s, turns the
/// collider into a trigger for 0.2 s, arms the landing check after 0.1 s and launches sideways
/// through morreLapadaRigth_f with factors (1.2, 1.1).
/// </summary>
private void configLapadaRigth_f() {

                addHitEffect_f(0);

                lapadaRigthSemMorrer_v = true;

                levaDanoStrong_v = true;

                attacking_v = false;

                corre_v = false;

                caidoMorto_v = false;

                // Stopping levanta_f keeps an earlier get-up from finishing in the middle of this
                // new launch.
                StopCoroutine("levanta_f");

                StopCoroutine("triggerStrongForce_f");

                StartCoroutine("triggerStrongForce_f", 0.2f);

                StartCoroutine("checkGroundedPosDead_f");

                StartCoroutine ("lapadRigthSemMorrer_f", 0.9f);

                morreLapadaRigth_f(new Vector2(1.2f,1.1f));
}

/// <summary>
/// True when the attack name is a strong charge, a smash, a smash-plus of any side, a tornado or a
/// hammer attack; the ia7_v branch in OnTriggerEnter ignores these names.
/// </summary>
private bool compareGolpesNaoValidosSpazzyLife8x_f(string evt) {

                string[] arr = new string[] {damageValue.getNameStrongCharge_f(),
                                             damageValue.getNameSmashPluss_f(),
                                             damageValue.getNameSmashPluss_f() + "Di",
                                             damageValue.getNameSmashPluss_f() + "Es",
                                             damageValue.getNameSmash_f(),
                                             damageValue.getNameTornado_f()
                };

                bool condition = false;

                for (int i = 0; i < arr.Length; i++) {

                        if (evt == arr[i]) {

                                condition = true;
                        }
                }

                if (damageValue.compareHamerDamage_f(evt)) {

                        condition = true;
                }

                return condition;
}

/// <summary>
/// Runs for every trigger contact. A chain of guards drops hits during the entry delay, during
/// death, during blocking windows and in variant-specific states. The rest picks the reaction by
/// the collider's name and tag: the hit state in anDano_v, an effect, a push and a call to
/// perdeLife_f. Most name checks are separate ifs, so each one that matches runs; a few return
/// early.
/// </summary>
public void OnTriggerEnter(Collider evt) {

        // Guards first: the counter window, a disabled script, death, a blockTrigger_v window, the
        // animator still off during the entry delay, and the Rigidbody removed by inativo_f.
        if(blockLevaDano_v) {

                return;
        }

        if(!enabled) {

                return;
        }

        if(morre_v) {

                return;
        }

        if (blockTrigger_v) {
    
            return;
        }

        if (!an_v.gameObject.active) {

                return;
        }

        if (!GetComponent<Rigidbody>()) {

                return;
        }

        // A standing, non-running ia3_v ignores plain smashes.
        if (ia3_v && !viradoIA3_v && !corre_v) {

                if (evt.name == damageValue.getNameSmash_f()) {

                        return;
                }
        }

        if (evt.name == damageValue.getNameSmash_f() && !smashEnable_v) {

                return;
        }

        // ia3_v ignores every hit while running or landed.
        if (ia3_v) {

            if (corre_v || lading_v) {

              return;
            }
        }

        // No damage while being slammed to the ground; Update clears this flag on landing.
        if (arremessadoAoSolo_v) {

          return;
        }

        // While the smash-block object is active, smashes bounce off.
        if (evt.collider.name == damageValue.getNameSmash_f() && blockSmashObj_v != null) {

                if (blockSmashObj_v.active) {

                        return;
                }
        }

        // The spike-shell variant ignores "hit" hits while gravidade_s.dis is below 8 and it is
        // neither landed nor turned over.
        if (evt.tag == "hit" && comport2SpikeShell_v && gravidade_s.dis < 8 && !lading_v && !viradoIA3_v) {

            return;
        }

        // ia8_v takes hits only while grounded.
        if (ia8_v) {

                if (!gravidade_s.grounded_v) {

                        return;
                }
        }

        // A hit on a running ia3_v first restarts its run cycle; the guard above has already
        // returned for running ia3_v bodies.
        if (corre_v && ia3_v) {

                reStartIA3Event_f();
        }

        // When menos8xLife_spazz has run down, a grounded ia7_v hit by anything but a strong
        // attack and the listed heavy attacks takes the damage, turns to "es", is launched by
        // configLapadaRigth_f and ignores hits for 1 s. The counter goes back to 6.
        if (ia7_v && evt.tag == "hit" && evt.name != damageValue.getNameStrong_f() && gravidade_s.grounded_v && !compareGolpesNaoValidosSpazzyLife8x_f(evt.name) && menos8xLife_spazz <= 0) {

                StartCoroutine(blockLevaDano_f(1));

                life_v = damageValue.damageValue_f(evt.name, evt.tag, life_v, false, name, achievments_s);

                player_v.GetComponent<player>().checkAudioHit_f(evt.name);

                mudaDirecao_f(-1);

                configLapadaRigth_f();

                menos8xLife_spazz = 6;

                return;
        }
        //-------------IA6-------FORTE CONTRA DEFESA INIMIGO------------
        if (bloking_v && vendoPlayerIA6_v && evt.tag != "perfectHit" && !dance_v) {

                // A blocking ia6_v that sees the player: strong, strong-charge and side smash-plus
                // hits break the guard and push it back, and any other hit only plays a block
                // reaction. Either way no life is lost here and the method returns. Perfect hits
                // and the wave-29 case skip this branch.
                if (evt.name == damageValue.getNameStrong_f() || 
                    evt.name == damageValue.getNameStrongCharge_f() ||
                    evt.name == damageValue.getNameSmashPluss_f() + "Di" ||
                    evt.name == damageValue.getNameSmashPluss_f() + "Es") {

                        breakBlock_v = true;

                        anDano_v = "quebraBlock";

                        distanceC1_f(3.8f);

                        addForce_f(transform.right * -inverteThis * 0.5f);

                        bloking_v = false;

                        acaoPerto_v = false;
                    
                        acaoLonge_v = false;

                } else {

                        // Alternates the block reaction between two state names so repeated hits
                        // each request a new state.
                        if (anDano_v == "hitBlock") {

                            anDano_v = "hitBlock 0";
                        } else {

                            anDano_v = "hitBlock";
                        }
                }

                an_v.Play(anDano_v);

                addHitEffect_f(4);

                Instantiate(audioImmune_v);

                // A missile is removed through its apontGameObject target when it is blocked.
                if (evt.tag == "missel") {

                        evt.gameObject.GetComponent<apontGameObject>().target_v.gameObject.GetComponent<destroy>().destroyObj();
                }

                return;
        }

        // While in the "atack" state, ordinary "hit" hits are ignored.
        if (an_v.GetCurrentAnimatorStateInfo(0).IsName("atack") && evt.tag == "hit") {

                return;
        }

        // A dead body touched by a live enemy explodes at once.
        if (evt.collider.tag == "enemie" && tag == "enemieDead") {

                explodeEvent_f();
        }

        if(morre_v) {

                return;
        }

        // Missile hit: a ground or air hit state, the missile is destroyed and life is taken using
        // the name of the missile's target object.
        if (evt.tag == damageValue.getNameMissel_f()) {

                if (getGrounded_f()) {

                  if (anDano_v == hitAnNameGP_v[0]) {

                          anDano_v = hitAnNameGP_v[0] + " 0";
                  } else {

                          anDano_v = hitAnNameGP_v[0];
                  }

                } else {

                  if (anDano_v == "hitAir") {

                          anDano_v = "hitAir 0";

                  } else {

                          anDano_v = "hitAir";

                  }

                }

                addHitEffect_f(0);

                distanceC1_f(1);

                anDano_f();

                evt.gameObject.GetComponent<apontGameObject>().target_v.gameObject.GetComponent<destroy>().destroyObj();

                perdeLife_f(evt.gameObject.GetComponent<apontGameObject>().target_v.gameObject.name, evt.tag);

                cameraSmash_v.animation.Play();
        }

        // Normal damage path for "hit" colliders and perfect hits, only while the tag is still
        // "enemie".
        if (evt.collider.tag =="hit" || evt.tag == damageValue.getTagPerfectHit_f()) {

                if (tag == "enemie") {

                        // The distance from the hitting collider scales the knockback in
                        // addForce_f, so it is set before any push below.
                        distanciaColliderHit_v = Vector3.Distance(transform.position, evt.transform.position);

                        // Plain smashes take their life in smashKick_f or levaSmashPlussEvent_f
                        // instead, so perdeLife_f is skipped for them here.
                        if (evt.name != damageValue.getNameSmash_f()) {

                                perdeLife_f(evt.name, evt.tag);

                                // When the hitting collider's grandparent is the Player, an ia5_v
                                // body starts following that transform.
                                if (evt.transform.parent.transform.parent != null) {

                                        if (evt.transform.parent.transform.parent.tag == "Player") {

                                                if (ia5_v) {

                                                        detectedD_f(evt.transform.parent.transform.parent.transform);
                                                }
                                        }
                                }

                        }

                        // Ground attacks 0 to 6 each pick their hit state from hitAnNameGP_v, an
                        // effect index and a push along transform.right times inverte; some also
                        // shake the smash camera.
                        if (evt.name == damageValue.getNameGP_f(0)) {

                                if (anDano_v == hitAnNameGP_v[0]) {

                                        anDano_v = hitAnNameGP_v[0] + " 0";
                                } else {

                                        anDano_v = hitAnNameGP_v[0];
                                }

                                addHitEffect_f(0);
                                distanceC1_f(1);
                                addForce_f(transform.right * inverte);
                                anDano_f();
                        }

                        if (evt.name == damageValue.getNameGP_f(1)) {

                                if (anDano_v == hitAnNameGP_v[1]) {
                                        anDano_v = hitAnNameGP_v[1] + " 0";
                                } else {
                                        anDano_v = hitAnNameGP_v[1];
                                }

                                addHitEffect_f(1);
                                distanceC1_f(1);
                                addForce_f(transform.right * inverte);
                                anDano_f();
                        }

                        if (evt.name == damageValue.getNameGP_f(2)) {

                                if (anDano_v == hitAnNameGP_v[2]) {
                                        anDano_v = hitAnNameGP_v[2] + " 0";
                                } else {
                                        anDano_v = hitAnNameGP_v[2];
                                }

                                addHitEffect_f(0);
                                distanceC1_f(1.19f);
                                addForce_f(transform.right * inverte);
                                anDano_f();
                        }

                        if (evt.name == damageValue.getNameGP_f(3)) {

                                if (anDano_v == hitAnNameGP_v[3]) {
                                        anDano_v = hitAnNameGP_v[3] + " 0";
                                } else {
                                        anDano_v = hitAnNameGP_v[3];
                                }

                                addHitEffect_f(2);

                                distanceC1_f(1.1f);

                                addForce_f(transform.right * inverte);

                                anDano_f();

                                // Stopping before playing restarts the camera clip even if it is
                                // already running.
                                cameraSmash_v.animation.Stop("smashCamera");

                                cameraSmash_v.animation.Play("smashCamera");

                        }

                        if (evt.name == damageValue.getNameGP_f(4)) {

                                distanceC1_f(1);

                                if (anDano_v == hitAnNameGP_v[4]) {

                                        anDano_v = hitAnNameGP_v[4] + " 0";
                                } else {

                                        anDano_v = hitAnNameGP_v[4];
                                }

                                addHitEffect_f(0);

                                addForce_f(transform.right * 1.3f * inverte);

                                anDano_f();
                        }

                        if (evt.name == damageValue.getNameGP_f(5)) {

                                distanceC3_f();

                                if (anDano_v == hitAnNameGP_v[5]) {

                                    anDano_v = hitAnNameGP_v[5] + " 0";

                                } else {

                                    anDano_v = hitAnNameGP_v[5];
                                }

                                addHitEffect_f(3);

                                cameraSmash_v.animation.Stop("smashCamera");

                                cameraSmash_v.animation.Play("smashCamera");

                                addForce_f(transform.right * inverte);

                                anDano_f();
                        }
   
                        if (evt.name == damageValue.getNameGP_f(6)) {

                                if (anDano_v == hitAnNameGP_v[6]) {

                                        anDano_v = hitAnNameGP_v[6] + " 0";
                                } else {

                                        anDano_v = hitAnNameGP_v[6];
                                }

                                // int Random.Range(0,2) picks effect 0 or 1.
                                addHitEffect_f (Random.Range(0,2));

                                distanceC2_f();

                                addForce_f(transform.right * inverte);

                                anDano_f();
                        }

                        // Ground attack 7 acts as a strong hit that launches without killing;
                        // perdeLife_f has already lowered life above.
                        if (evt.name == damageValue.getNameGP_f(7)) {

                            lapadaStrongSemMorrer_f(true);
                        }

                        // Air attacks 0 to 6 follow the same pattern with hitAnNameAP_v and
                        // shorter push distances.
                        if (evt.name == damageValue.getNameAP_f(0)) {

                                if (anDano_v == hitAnNameAP_v[0]) {

                                        anDano_v = hitAnNameAP_v[0] + " 0";
                                } else {

                                        anDano_v = hitAnNameAP_v[0];
                                }

                                addHitEffect_f(0);

                                distanceC1_f(0.7f);

                                addForce_f(transform.right * inverte);

                                anDano_f();
                        }

                        if (evt.name == damageValue.getNameAP_f(1)) {

                                addHitEffect_f(1);

                                if (anDano_v == hitAnNameAP_v[1]) {

                                        anDano_v = hitAnNameAP_v[1] + " 0";

                                } else {

                                        anDano_v = hitAnNameAP_v[1];
                                }

                                anDano_f();

                                distanceC1_f(0.7f);

                                addForce_f(transform.right * inverte);
                        }

                        if (evt.name == damageValue.getNameAP_f(2)) {

                                addHitEffect_f(0);

                                if (anDano_v == hitAnNameAP_v[2]) {

                                        anDano_v = hitAnNameAP_v[2] + " 0";

                                } else {

                                        anDano_v = hitAnNameAP_v[2];
                                }

                                anDano_f();

                                distanceC1_f(2);

                                addForce_f(transform.right * inverte);
                        }


                        if (evt.name == damageValue.getNameAP_f(3)) {

                                addHitEffect_f(2);

                                if (anDano_v == hitAnNameAP_v[3]) {

                                        anDano_v = hitAnNameAP_v[3] + " 0";

                                } else {

                                        anDano_v = hitAnNameAP_v[3];
                                }

                                anDano_f();

                                distanceC1_f(0.7f);

                                addForce_f(transform.right * inverte);

                                cameraSmash_v.animation.Stop("smashCamera");

                                cameraSmash_v.animation.Play("smashCamera");
                        }

                        if (evt.name == damageValue.getNameAP_f(4)) {

                                addHitEffect_f(3);

                                distanceC1_f(0.7f);

                                if (anDano_v == hitAnNameAP_v[4]) {

                                        anDano_v = hitAnNameAP_v[4] + " 0";
                                } else {

                                        anDano_v = hitAnNameAP_v[4];
                                }

                                addForce_f(transform.right * inverte);

                                anDano_f();
                        }
 
                        if (evt.name == damageValue.getNameAP_f(5)) {

                                if (anDano_v == hitAnNameAP_v[5]) {

                                        anDano_v = hitAnNameAP_v[5] + " 0";

                                } else {

                                        anDano_v = hitAnNameAP_v[5];
                                }

                                addHitEffect_f(Random.Range(0,2));

                                distanceC2_f();

                                addForce_f(transform.right * inverte);

                                anDano_f();
                        }

                        if (evt.name == damageValue.getNameAP_f(6)) {

                                addHitEffect_f(0);

                                if (anDano_v == hitAnNameAP_v[6]) {

                                        anDano_v = hitAnNameAP_v[6] + " 0";

                                } else {

                                        anDano_v = hitAnNameAP_v[6];
                                }

                                distanceC1_f(1f);

                                addForce_f(transform.right * inverte);

                                cameraSmash_v.animation.Stop("smashCamera");

                                cameraSmash_v.animation.Play("smashCamera");

                                anDano_f();
                        }


                        // A strong hit launches through lapadaStrongSemMorrer_f; the strong charge
                        // and perfect hits below also return before the air handling further down.
                        if (evt.name == damageValue.getNameStrong_f()) {

                            lapadaStrongSemMorrer_f(true);
                        }

                        if (evt.name == damageValue.getNameStrongCharge_f() || evt.tag == damageValue.getTagPerfectHit_f()) {

                                addHitEffect_f(0);

                                lapadaStrongSemMorrer_f(true);

                                return;
                        }

                        // Plain smash, when this script handles it and the player is not doing the
                        // dive smash-plus.
                        if (evt.name == damageValue.getNameSmash_f() && levaSmashAtackThisScript_v 
                          && !PC_s.getDiveSmashPluss_f()) {

                                levaSmashBasicEvent_f();
                        }

                        if (evt.name == damageValue.getNameSmashPluss_f() + "Di") {

                                // Non-ia3_v bodies first take the smash state name, so the
                                // alternation below always ends on the side smash name or that
                                // name with " 0".
                                if(!ia3_v) {

                                anDano_v = hitAnNameSmash_v;

                                }

                                if(anDano_v == hitAnNameSmashLaterais_v) {

                                        anDano_v = hitAnNameSmashLaterais_v + " 0";
                                } else {

                                        anDano_v = hitAnNameSmashLaterais_v;
                                }

                                // A jumping spike shell hit by a side smash-plus stops and
                                // launches; anything else is pushed.
                                if (jumping_v && comport2SpikeShell_v) {

                                    rg_v.velocity = Vector3.zero;

                                    lapadaStrongSemMorrer_f(true);

                                    normalGravity_f();

                                } else {

                                    // Push strength is 3 minus the player distance: at 1 unit the
                                    // factor is 2; beyond 3 units it turns negative and pulls
                                    // toward the player.
                                    addForce_f(transform.right * (3 - Vector3.Distance (transform.position, player_v.transform.position)));
                                }

                                distanceC1_f(3f);

                                addHitEffect_f(3);

                                anDano_f();

                                StopCoroutine("blockTrigger_f");

                                StartCoroutine("blockTrigger_f", 0.2f);
                        }

                        if (evt.name == damageValue.getNameSmashPluss_f() + "Es") {

                                if(!ia3_v) {

                                    anDano_v = hitAnNameSmashLaterais_v;

                                }

                                if(anDano_v == hitAnNameSmashLaterais_v) {

                                        anDano_v = hitAnNameSmashLaterais_v + " 0";
                                } else {

                                        anDano_v = hitAnNameSmashLaterais_v;
                                }

                                if (jumping_v && comport2SpikeShell_v) {

                                    rg_v.velocity = Vector3.zero;

                                    lapadaStrongSemMorrer_f(true);

                                    normalGravity_f();

                                } else {

                                    // This side uses the distance to the hitting collider rather
                                    // than to the player, with the push along -transform.right.
                                    addForce_f(-transform.right * (3 - Vector3.Distance (transform.position, evt.transform.position)));
                                }

                                distanceC1_f(3f);

                                addHitEffect_f(3);

                                anDano_f();

                                StopCoroutine("blockTrigger_f");

                                StartCoroutine("blockTrigger_f", 0.2f);

                        }

                        // The dive smash-plus variant of the smash goes to levaSmashPlussEvent_f.
                        if (evt.name == damageValue.getNameSmash_f() && PC_s.getDiveSmashPluss_f() 
                                    && levaSmashPlussCenterAtackThisScript_v) {

                                levaSmashPlussEvent_f();
                        }

                        // Drill pushes with factor 1 and dash punch with factor 4. ia7_v is not
                        // pushed but stopped, and its attack type is queued to change.
                        if (evt.name == damageValue.getNameDrill_f() || evt.name == damageValue.getNameDashPunch_f()) {

                                float distDash = 1f;

                                if (evt.name == damageValue.getNameDashPunch_f()) {

                                        distDash = 4f;
                                }

                                if(anDano_v == hitAnNameSmash_v) {

                                        anDano_v = hitAnNameSmash_v + " 0";
                                } else {

                                        anDano_v = hitAnNameSmash_v;
                                }

                                addHitEffect_f(0);

                                distanceC1_f(2f);

                                anDano_f();

                                cameraSmash_v.animation.Play();

                                if (!ia7_v) {

                                        addForce_f(transform.right * distDash * inverte);
                                } else {

                                        rg_v.velocity = Vector3.zero;

                                        rearyJump_v = false;

                                        checkTypeAttack_v = true;
                                }
                        }

                        // Tornado: a dead ia2_v only stops. Otherwise every action is dropped, air
                        // gravity is cut to 0.2, the tornado collider takes control of the body
                        // and the landing check is restarted.
                        if (evt.name == damageValue.getNameTornado_f()) {

                                if (morre_v && ia2_v) {

                                        rg_v.velocity = Vector3.zero;

                                        return;
                                }

                                if (anDano_v == hitAnNameAP_v[0]) {

                                        anDano_v = hitAnNameAP_v[0] + " 0";
                                } else {

                                        anDano_v = hitAnNameAP_v[0];
                                }

                                rg_v.velocity = Vector3.zero;

                                levaDano_v = true;

                                corre_v = false;

                                parado_v = false;

                                attacking_v = false;

                                if (ia2_v) {

                                        cancelAttack_f();
                                }

                                setGravityAir_f(0.2f);

                                gravidade_s.velGGrounded = 0.2f;

                                addHitEffect_f(0);

                                distanceC1_f(0.7f);

                                evt.GetComponent<activeColliderTornado>().trigger_f(gameObject, gravidade_s.dis);

                                anDano_f();

                                StopCoroutine("checkGroundedPosDead_f");

                                StartCoroutine("checkGroundedPosDead_f");

                                // morre_v is set by perdeLife_f above when this hit killed, and
                                // full air gravity is restored for the fall.
                                if (morre_v) {

                                        rg_v.velocity = Vector3.zero;

                                        setGravityAir_f(gravidade_s.velGAirR);
                                }
                        }

                        // Any name in the asteroid list plays the first ground hit state without a
                        // push.
                        if (damageValue.compareNameList_f(evt.name, damageValue.getNameAsteroids_f())) {

                                if(anDano_v == hitAnNameGP_v[0]) {

                                        anDano_v = hitAnNameGP_v[0] + " 0";
                                } else {

                                        anDano_v = hitAnNameGP_v[0];
                                }

                                addHitEffect_f(0);

                                distanceC1_f(1);

                                anDano_f();
                        }

                        // An explosion launches without the camera shake and returns, so the
                        // second explosion block further down is not reached.
                        if (evt.name == damageValue.getNameExplosion_f()) {

                                lapadaStrongSemMorrer_f(false);

                                return;
                        }

                        //---HAMMER-------------
                        if (evt.name == damageValue.getNameHamerAir_f(0)) {//ondeH pouqca defesa dano chao

                                // The three air hammer names and the three ground hammer names
                                // share the same handling: first ground hit state, strong effect
                                // at the body and a push; all but the third of each set shake the
                                // camera.
                                if(anDano_v == hitAnNameGP_v[0]) {

                                        anDano_v = hitAnNameGP_v[0] + " 0";

                                } else {

                                        anDano_v = hitAnNameGP_v[0];
                                }

                                addHitEffect_f(0);

                                addHitEffectStrong_f(transform.position);

                                distanceC1_f(2);

                                addForce_f(transform.right * inverte);

                                anDano_f();

                                cameraSmash_v.animation.Play();
                        }

                        if (evt.name == damageValue.getNameHamerAir_f(1)) {//forDown pouqca defesa dano chao

                                if(anDano_v == hitAnNameGP_v[0]) {

                                        anDano_v = hitAnNameGP_v[0] + " 0";
                                } else {

                                        anDano_v = hitAnNameGP_v[0];
                                }

                                addHitEffect_f(0);

                                addHitEffectStrong_f(transform.position);

                                distanceC1_f(2);

                                addForce_f(transform.right * inverte);

                                anDano_f();

                                cameraSmash_v.animation.Play();
                        }

                        if (evt.name == damageValue.getNameHamerAir_f(2)) {//fracoAir

                                addHitEffect_f(3);

                                addHitEffectStrong_f(transform.position);

                                distanceC1_f(2);

                                if (anDano_v == hitAnNameGP_v[0]) {

                                        anDano_v = hitAnNameGP_v[0] + " 0";
                                } else {

                                        anDano_v = hitAnNameGP_v[0];
                                }

                                addForce_f(transform.right * inverte);

                                anDano_f();
                        }

                        if (evt.name == damageValue.getNameHamer_f(0)) {//ondeNormal

                                if(anDano_v == hitAnNameGP_v[0]) {

                                        anDano_v = hitAnNameGP_v[0] + " 0";
                                } else {

                                        anDano_v = hitAnNameGP_v[0];
                                }

                                addHitEffect_f(0);

                                addHitEffectStrong_f(transform.position);

                                distanceC1_f(2);

                                addForce_f(transform.right * inverte);

                                anDano_f();

                                cameraSmash_v.animation.Play();
                        }

                        if (evt.name == damageValue.getNameHamer_f(1)) {//forNormal

                                if(anDano_v == hitAnNameGP_v[0]) {

                                        anDano_v = hitAnNameGP_v[0] + " 0";
                                } else {

                                        anDano_v = hitAnNameGP_v[0];
                                }

                                addHitEffect_f(0);

                                addHitEffectStrong_f(transform.position);

                                distanceC1_f(2);

                                addForce_f(transform.right * inverte);

                                anDano_f();

                                cameraSmash_v.animation.Play();
                        }

                        if (evt.name == damageValue.getNameHamer_f(2)) {//fraco

                                addHitEffect_f(3);

                                addHitEffectStrong_f(transform.position);

                                distanceC1_f(2);

                                if (anDano_v == hitAnNameGP_v[0]) {

                                        anDano_v = hitAnNameGP_v[0] + " 0";

                                } else {

                                        anDano_v = hitAnNameGP_v[0];

                                }

                                addForce_f(transform.right * inverte);

                                anDano_f();
                        }

                        //-------------EXPLOSAO---------------
                        if (evt.name == damageValue.getNameExplosion_f()) { //explosao

                                addHitEffect_f(3);

                                addHitEffectStrong_f(transform.position);

                                distanceC1_f(2);

                                if (anDano_v == hitAnNameGP_v[0]) {

                                        anDano_v = hitAnNameGP_v[0] + " 0";

                                } else {

                                        anDano_v = hitAnNameGP_v[0];
                                }

                                addForce_f(transform.right * inverte);

                                anDano_f();
                        }
                        //--------------/HAMMER-------------

                        //hit no ar spazz 8x
                        if (!gravidade_s.grounded_v && evt.name != damageValue.getNameStrong_f() && 
                            evt.name != damageValue.getNameStrongCharge_f() && evt.name != damageValue.getNameSmashPluss_f() + "Di"
                            && evt.name != damageValue.getNameSmashPluss_f() +"Es") {

                                // In the air, any hit other than strong, strong charge or side
                                // smash-plus freezes the body through atacadoNoAr_f and marks it
                                // to fall when it lands.
                                levaDanoStrong_v = false;

                                atacadoNoAr_v = true;

                                caiNoAr_v = true;

                                if (an_v.GetCurrentAnimatorStateInfo(0).IsName("hitAir")) {

                                        anDano_v = "hitAir 0";
                                } else {

                                        anDano_v = "hitAir";
                                }

                                anDano_f();
                        } else {

                                caiNoAr_v = false;
                        }

                        // On the ground, a strong state left from before a non-strong hit becomes
                        // a short hold instead of a new fall.
                        if (evt.name != damageValue.getNameGP_f(7) && evt.name != damageValue.getNameStrong_f() && 
                          evt.name != damageValue.getNameStrongCharge_f() && gravidade_s.grounded_v &&
                          !morre_v && levaDanoStrong_v) {

                                atacadoNoAr_v = true;

                                levaDanoStrong_v = false;
                        }

                        // Each hit restarts the air-hold count, so consecutive air hits keep the
                        // body up.
                        countAtacadoNoAr_v = 0;

                        player_v.GetComponent<playerControll>().playerAcertaHit_f(evt.name);
	        }
       }
    }

    /// <summary>
    /// Plays the smash hit and runs smashKick_f only while the player's smash_v is set, and returns
    /// true then; otherwise smashKick_f still runs and the result is false. ia6_v (outside the
    /// wave-29 case) also raises its smash block afterwards.
    /// </summary>
    public bool levaSmashBasicEvent_f() {

            bool condition = false;

            if (player_v && player_v.GetComponent<playerControll>().smash_v) {

                if (!ia3_v) {

                      anDano_v = hitAnNameSmash_v;
                }
                        
                if(anDano_v == hitAnNameSmash_v) {

                        anDano_v = hitAnNameSmash_v + " 0";
                } else {

                        anDano_v = hitAnNameSmash_v;
                }

                anDano_f();

                smashKick_f();

                if (ia6_v && !dance_v) {

                        StartCoroutine("blockSmash_f");
                }

                condition = true;

            } else {

                  print("sem smash");

                  smashKick_f();
            }

            return condition;
    }

    /// <summary>
    /// Smash-plus reaction: takes life under the smash-plus name, plays the smash hit, ignores hits
    /// for 0.5 s, and makes ia6_v raise its smash block.
    /// </summary>
    public void levaSmashPlussEvent_f() {

                if(anDano_v == hitAnNameSmash_v) {

                        anDano_v = hitAnNameSmash_v + " 0";
                } else {

                        anDano_v = hitAnNameSmash_v;
                }

                perdeLife_f(damageValue.getNameSmashPluss_f(), "none");

                distanceC1_f(3);

                addHitEffect_f(3);

                anDano_f();

                StopCoroutine("blockTrigger_f");

                StartCoroutine("blockTrigger_f", 0.5f);

                if (ia6_v && !dance_v) {

                        StartCoroutine("blockSmash_f");
                }
    }

    /// <summary>
    /// Second hit entry point taking the attacking object directly. Variant branches for ia6_v in
    /// the air, ia7_v, and ia2_v each react and return; the rest share a plain reaction at the end.
    /// Each path that reacts ends in playerAcertaHit_f, which takes the life.
    /// </summary>
    public void levaDanoCounter_f(GameObject evt, bool force_v) {

            if (blockLevaDano_v) {

                    return;
            }

            //IA6
            if (ia6_v && !getGrounded_f()) {

                    // An airborne ia6_v is frozen in place (zero velocity and gravity), every
                    // action is dropped and its falling attack collider is switched off, then it
                    // takes the air hit state.
                    rg_v.velocity = Vector3.zero;

                    setGravityAir_f(0);

                    blockTrigger_v = false;

                    levaDanoStrong_v = false;

                    jumpAtackIA6_v = false;

                    acaoLonge_v = false;

                    acaoPerto_v = false;

                    attacking_v = false;

                    parado_v = true;

                    checkGrounded_v = true;

                    rearyJump_v = true;

                    levaDano_v = true;

                    atacadoNoAr_v = true;

                    transform.Find("colliderAttackCaida").GetComponent<levaHit>().enabled = false;

                    if (an_v.GetCurrentAnimatorStateInfo(0).IsName("hitAir")) {

                            anDano_v = "hitAir 0";
                    } else {

                            anDano_v = "hitAir";
                    }

                    anDano_f();

                    addHitEffect_f(3);

                    addHitEffectStrong_f(transform.position);

                    distanceC1_f(2f);

                    playerAcertaHit_f (evt);

                    if (force_v) {

                            addForce_f(transform.right * inverte);
                    }

                    return;
            }

            //IA7
            if (ia7_v && !blockTrigger_v && (damageValue.compareHamerDamage_f(evt.name) ||
                evt.name == damageValue.getNameExplosion_f()) || evt.name == damageValue.getNameDrill_f()) {

                    // Since || binds looser than &&, a drill hit takes this branch for every
                    // variant; hammer and explosion hits need ia7_v and no blockTrigger_v window.
                    cancelAttack_f();

                    attacking_v = false;

                    levaDanoStrong_v = true;

                    setGravityAir_f(12);

                    rg_v.velocity = Vector3.zero;

                    lapadaStrongSemMorrer_f(true);

                    StopCoroutine("blockTrigger_f");

                    StartCoroutine("blockTrigger_f", 0.5f);

                    anDano_f();

                    playerAcertaHit_f (evt);

                    addHitEffectStrong_f(transform.position);

                    recoveringAttackAirSpazzy_v = false;

                    rearyJump_v = false;

                    return;
            }

            //IA2
            if (ia2_v && !blockTrigger_v) {

                    // ia2_v hit by side smash-plus or side missiles cancels its attack and is
                    // launched.
                    if (evt.name == damageValue.getNameSmashPluss_f() + "Di" ||
                        evt.name == damageValue.getNameSmashPluss_f() + "Es" || 
                        evt.name == damageValue.getNameMissel_f() + "Di" ||
                        evt.name == damageValue.getNameMissel_f() + "Es") {


                            cancelAttack_f();

                            attacking_v = false;

                            levaDanoStrong_v = true;

                            setGravityAir_f(12);

                            rg_v.velocity = Vector3.zero;

                            lapadaStrongSemMorrer_f(true);

                            StopCoroutine("blockTrigger_f");

                            StartCoroutine("blockTrigger_f", 0.5f);

                            anDano_f();

                            playerAcertaHit_f (evt);

                            addHitEffectStrong_f(transform.position);

                            return;
                    }
            }


            //IA2
            if (ia2_v && !gravidade_s.grounded_v) {

                        // An airborne ia2_v hit by a tornado is stopped, falls fast and plays the
                        // first ground hit state.
                        if (evt.name == damageValue.getNameTornado_f()) {

                                rg_v.velocity = Vector3.zero;

                                setGravityAir_f(12);

                                StopCoroutine("blockTrigger_f");

                                StartCoroutine("blockTrigger_f", 0.5f);

                                addHitEffect_f(3);

                                addHitEffectStrong_f(transform.position);

                                distanceC1_f(2);

                                if (anDano_v == hitAnNameGP_v[0]) {

                                      anDano_v = hitAnNameGP_v[0] + " 0";
              
                                } else {

                                      anDano_v = hitAnNameGP_v[0];
                                }

                                anDano_f();

                                playerAcertaHit_f (evt);

                                rg_v.velocity = Vector3.zero;

                                return;
                        }
            }

            addHitEffect_f(3);

            addHitEffectStrong_f(transform.position);

            distanceC1_f(2);

            if (anDano_v == hitAnNameGP_v[0]) {

              anDano_v = hitAnNameGP_v[0] + " 0";
              
            } else {

              anDano_v = hitAnNameGP_v[0];
            }

            if (force_v) {

                addForce_f(transform.right * inverte);

            }

            anDano_f();

            playerAcertaHit_f (evt);

    }

    public bool getGrounded_f() {

            return gravidade_s.grounded_v;
    }

    /// <summary>
    /// Resets the air-hold count, tells the player the hit landed and takes life using the
    /// attacker's name and tag.
    /// </summary>
    private void playerAcertaHit_f(GameObject evt) {

        countAtacadoNoAr_v = 0;

      player_v.GetComponent<playerControll>().playerAcertaHit_f(evt.name);

      perdeLife_f(evt.name, evt.tag);
    }

    public void lapadaStrongSemMorrerEvent_f() {

        player_v.GetComponent<player>().checkAudioHit_f(damageValue.getNameStrongCharge_f());

        cancelAttack_f();

        addHitEffect_f(0);

        lapadaStrongSemMorrer_f(true);
    }

    /// <summary>
    /// Strong launch that keeps the body alive while life remains: it plays the strong state, arms
    /// the landing check after 0.1 s and launches (lapadaRigth_f for ia3_v, strongForce otherwise).
    /// ia8_v only shows the effect and hit state.
    /// </summary>
    private void lapadaStrongSemMorrer_f(bool smashCamera) {

            if (ia8_v) {

                    addHitEffectStrong_f(transform.position);

                    anDano_f();

                    return;
            }

            menos8xLife_spazz = 6;

            checkGrounded_v = false;
    
            caiNoAr_v = false;

            caidoMorto_v = false;

            attackType_v = 0;

            // The strong effect is placed at the player's punching arm, not at this body.
            addHitEffectStrong_f(player_v.GetComponent<player>().bracoSoco_v.transform.position);

            if (anDano_v == anNameLapadaStrongSemMorrer_v) {

              anDano_v = anNameLapadaStrongSemMorrer_v + " 0";

            } else {

              anDano_v = anNameLapadaStrongSemMorrer_v;
            }

            attacking_v = false;

            levaDanoStrong_v = true;

            distanceC1_f(1);

            StartCoroutine("checkGroundedPosDead_f");

            anDano_f();

            // When this hit killed, the death launch chosen in perdeLife_f is left in place.
            if (life_v > 0) {

              if (ia3_v) {

                      lapadaRigth_f();
              } else {

                      strongForce();
              }

                defaultPosicaoCollider_f();
            }

            StopCoroutine("levanta_f");

            if(smashCamera) {

              cameraSmash_v.animation.Play();
            }
    }

    private IEnumerator blockLevaDano_f(int seconds) {

          blockLevaDano_v = true;

          yield return new WaitForSeconds(seconds);

          blockLevaDano_v = false;
    }

    /// <summary>
    /// Plays anDano_v and marks levaDano_v. When piscaOndano_v is assigned it only adds a color
    /// flash, limited to one at a time by the component check, and returns before playing anything.
    /// </summary>
    private void anDano_f() {

            if (morre_v) {

              return;
            }

            if (piscaOndano_v) {

                    if(!piscaOndano_v.GetComponent<piscaColorInstantaneo>()) {

                            piscaOndano_v.AddComponent<piscaColorInstantaneo>().config_f(new Vector3(100, 0, 0), 2,0,0,0);

                            gr_v.animation.Stop();

                            gr_v.animation.Play();

                            piscaOndano_v.AddComponent<destroyScr>().start_f(piscaOndano_v.GetComponent<piscaColorInstantaneo>(), 1, true);
                    }

                return;
            }

        // A turned-over ia3_v uses its own pair of hit state names.
        if (ia3_v && viradoIA3_v) {

                if (anDano_v == "hitVirado") {

                        anDano_v = "hitVirado 0";
                } else {

                        anDano_v = "hitVirado";
                }
        }

        an_v.Play(anDano_v);

        levaDano_v = true;
    }

    /// <summary>
    /// Runs each Update after the action checks. On the ground it only restores gravity for ia6_v.
    /// In the air, while atacadoNoAr_v is set, it zeroes velocity and gravity for 30 counted calls,
    /// then clears the flag; otherwise, outside strong falls and jump attacks, it adds 30 to air
    /// gravity every call so the fall speeds up.
    /// </summary>
    private void atacadoNoAr_f() {

            if (morre_v) {

                return;
            }

            if (gravidade_s.grounded_v) {

                if (ia6_v) {

                  normalGravity_f();
                }

                return;
            }

            if(ia2_v && jumpIA2_v) {

                return;
            }

            if(atacadoNoAr_v) {

                if (!rg_v.isKinematic && !arremessadoAoSolo_v) {

                        rg_v.velocity = Vector3.zero;
                }

                setGravityAir_f(0);

                if (countAtacadoNoAr_v < maxCountAtacadoNoAr_v) {

                        countAtacadoNoAr_v++;
                } else {

                        countAtacadoNoAr_v = 0;

                        atacadoNoAr_v = false;
                }

            } else  if (!levaDanoStrong_v && !jumpAtackIA6_v) {

                   gravidade_s.velGAir += 30;
            }
    }

    /// <summary>
    /// Smash reaction: puts a smash effect on the player and moves the player onto pointHead_v,
    /// takes smash life when this script handles smashes, shakes the camera and bounces the player
    /// with kickSaltar. A dead body stops there; a turned-over ia3_v plays "poing" on gr_v instead
    /// of a hit state.
    /// </summary>
    private void smashKick_f() {

            player player_s = null;

            if (player_v) {

                    player_s = player_v.GetComponent<player>();
            }

            if (player_s) {

                    player_s.addHitEffectSmash_f(new Vector2(0, 0.4f), transform, 1, 0, player_s.hitEffectSmash_v);

                    player_v.transform.position = pointHead_v.transform.position;
            }


            if (levaSmashAtackThisScript_v) {

                    perdeLife_f(damageValue.getNameSmash_f(), "none");
            }

            addHitEffectSmash_f(centerP_v.transform.position);

            if (anDano_v == hitAnNameSmash_v) {

                    anDano_v = hitAnNameSmash_v + " 0";
            } else {

                    anDano_v = hitAnNameSmash_v;
            }

            distanceC1_f(1);

            cameraSmash_v.animation.Play();

            playerControll playerController_s = player_v.GetComponent<playerControll>();

            playerController_s.kickSaltar(20,1,gameObject.name);

            playerController_s.playerAcertaHit_f(damageValue.getNameSmash_f());

            if (morre_v) {

                    return;
            }

            if (viradoIA3_v) {

                playAnimationGR_f("poing");

                 return;
            }

            if (anDano_v != string.Empty) {

                an_v.Play(anDano_v);
            }
    }

    /// <summary>
    /// Strong launch: gravity 8 in the air and on the ground, then addForceDead_f forces of 100000
    /// up and 60000 sideways, which become 1800 and 1080 after its 0.018 factor. The collider is a
    /// trigger for 0.5 s during the launch.
    /// </summary>
    private void strongForce() {

            StopCoroutine("levanta_f");

            attacking_v = false;
        
            corre_v = false;
        
            caidoMorto_v = false;

            setGravityAir_f(8);

            gravidade_s.velGGrounded = 8;

            addForceDead_f(transform.up, 100000);

            addForceDead_f(transform.right, 60000 * inverte);

            StopCoroutine("triggerStrongForce_f");
            StartCoroutine("triggerStrongForce_f", 0.5f);
    }

    /// <summary>
    /// Started by name so a new launch can cancel the running one before it sets isTrigger back to
    /// false.
    /// </summary>
    private IEnumerator triggerStrongForce_f(float evt) {

            collider.isTrigger = true;

            yield return new WaitForSeconds(evt);

            collider.isTrigger = false;
    }

    /// <summary>
    /// Spawns the effect at the body, places it in local space at a random x of −0.2 to 0.2, y of
    /// 0.4 to 0.6 and z −3, then unparents it so it stays in the world.
    /// </summary>
    public void addHitEffect_f(int hitNum) {

        GameObject effect = Instantiate(hitEffect_v[hitNum], transform.position, hitEffect_v[hitNum].transform.rotation) as GameObject;

        effect.transform.parent = transform;

        Vector3 pos = new Vector3(0,0,-3);

        pos.x = Random.Range (-0.2f,0.2f);

        pos.y = Random.Range (0.4f,0.6f);

        effect.transform.localPosition = pos;

        effect.transform.parent = null;
    }

    /// <summary>
    /// The strong effect takes the player's rotation; its "an" child is mirrored on x when the
    /// player does not face "di".
    /// </summary>
    public void addHitEffectStrong_f(Vector3 position_v) {

        GameObject effect = Instantiate(hitEffectStrong_v, position_v, player_v.transform.rotation) as GameObject;

            if (player_v.GetComponent<playerControll>().direcao_v != "di") {

                    effect.transform.Find("an").transform.localScale = new Vector3(effect.transform.Find("an").transform.localScale.x * -1, 
                                                                         effect.transform.Find("an").transform.localScale.y, 
                                                                         1);
            }
    }

    public void addHitEffectSmash_f(Vector3 position_v) {

        GameObject effect = Instantiate(hitEffectSmash_v, position_v, player_v.transform.rotation) as GameObject;
    }

    private IEnumerator lastHitTemp_f (string evt) {

            lastHitTemp_v = evt;

            yield return new WaitForSeconds(0.1f);

            lastHitTemp_v = string.Empty;

    }

    /// <summary>
    /// Takes life for one hit: it drops current actions, sets the knockback sign from the player's
    /// facing, applies damageValue.damageValue_f, and when life reaches zero calls morre_f and
    /// picks a death launch by attack name, where the first match returns. Non-lethal missile hits
    /// get an extra push at the end.
    /// </summary>
    public void perdeLife_f(string evt, string evtTag) {

            if (arremessadoAoSolo_v) {

                return;
            }

            // A perfect hit is ignored during a blockTrigger_v window and otherwise opens a 0.7 s
            // window, so a single perfect hit counts once.
            if (evtTag == damageValue.getTagPerfectHit_f()) {

                if (blockTrigger_v) {

                        return;
                }

                StopCoroutine("blockTrigger_f");

                StartCoroutine("blockTrigger_f", 0.7f);
            }

            lastHit_v = evt;

            StopCoroutine("lastHitTemp_f");

            StartCoroutine("lastHitTemp_f", evt);

            if (ia6_v) {

               changeRotationPsY_f(0);
            }

            checkTypeAttack_v = true;

            attacking_v = false;

            jumpAtackIA6_v = false;

            permiteDeslocamento_v = false;

            an_s.removeEffectCorte();

            StopCoroutine("acaoPerto_f");

            StopCoroutine("acaoLonge_f");

            endBlockSmash_f();

            acaoLonge_v = false;

            acaoPerto_v = false;

            bloking_v = false;

            breakBlock_v = false;

            // The first attack collider is switched off so an interrupted attack cannot still hurt
            // the player.
            if (colliderAttack_v[0] != null) {

                colliderAttack_v[0].collider.enabled = false;
            }

            if (player_v.GetComponent<playerControll>().direcao_v != "di") {

                inverte = -1;

            } else {

                inverte = 1;
            }

            if (life_v > 0) {


                    // Air attack 4 on an airborne ia2_v or ia3_v slams it down: "dead_b" plays,
                    // gravity drops to 0, and forces of 80000 down and 40000 sideways (1440 and
                    // 720 after the 0.018 factor) are applied.
                    if (evt == damageValue.getNameAP_f(4)) {

                             if (ia2_v || ia3_v) {

                                     if(!arremessadoAoSolo_v && !getGrounded_f()) {

                                             arremessadoAoSolo_v = true;

                                             permiteDeslocamento_v = true;

                                             checkGrounded_v = true;

                                             atacadoNoAr_v = false;

                                             countAtacadoNoAr_v = 0;

                                             an_v.Play("dead_b");

                                             setGravityAir_f(0);

                                             addForceDead_f(-transform.up, 80000);

                                             addForceDead_f(transform.right * inverte, 40000);

                                     }
                             }
                    }

                    // Life is tested above before this call, so this whole block runs only for a
                    // body that was alive when hit.
                    life_v = damageValue.damageValue_f(evt, evtTag, life_v, player_v.GetComponent<playerControll>().getDiveSmashPluss_f(), name, achievments_s);

                    menos8xLife_spazz = damageValue.damageValue2_f(evt, evtTag, menos8xLife_spazz, player_v.GetComponent<playerControll>().getDiveSmashPluss_f(), name);

                    player_v.GetComponent<player>().checkAudioHit_f(evt);

                    // Air attack 4 on an airborne ia6_v slams it down harder and pauses its AI for
                    // 2 s.
                    if (evt == damageValue.getNameAP_f(4) && ia6_v && !getGrounded_f()) {

                                arremessadoAoSolo_v = true;

                                levaDanoStrong_v = true;
                                           
                                permiteDeslocamento_v = true;

                                checkGrounded_v = true;

                                atacadoNoAr_v = false;

                                countAtacadoNoAr_v = 0;

                                an_v.Play("dead_b");

                                setGravityAir_f(0);

                                addForceDead_f(-transform.up, 90000);

                                addForceDead_f(transform.right * inverte, 35000);

                                StopCoroutine("blockIATime_f");

                                StartCoroutine("blockIATime_f", 2);
                    }

                    if (evt == damageValue.getNameGP_f(7)) {

                        player_v.GetComponent<player>().addHitEffectUp_f();

                        if(!ia4_v && !ia6_v) {

                            viraDirecao_f("es");
                        }
                    }

                    if (evt == damageValue.getNameStrong_f() && !ia4_v && !ia6_v) {

                        viraDirecao_f("es");
                    }
            
            }

                // Clearing this lets the next direcao_f call play a turn.
                virado_v = false;

            // Death: morre_f counts it and marks the body, the body faces "es" except for ia4_v,
            // and the checks below pick the launch in order.
            if (life_v <= 0) {

                  morre_f();

                  if(!ia4_v) {

                      viraDirecao_f("es");
                  }

                 

                  // A drill kills ia5_v with the upward launch.
                  if (ia5_v &&  evt == damageValue.getNameDrill_f()) {

                          morreLapadaUp_f(2.5f, 0.5f);

                          return;
                  }

                  if (evt == damageValue.getNameStrong_f() || evt == damageValue.getNameGP_f(7) || evtTag == damageValue.getTagPerfectHit_f()) {

                        atacadoNoAr_v = false;

                        levaDano_v = false;
                        
                        levaDanoStrong_v = false;

                        caiNoAr_v = false;

                        checkGrounded_v = false;

                        rg_v.velocity = Vector3.zero;
                        
                        StopCoroutine("levanta_f");
                  }

                  // Airborne deaths: strong hits launch up; air attack 3 slams down; anything else
                  // plays "dead_b", with a hammer pushing 100000 sideways, a tornado taking one of
                  // two random up/side mixes, and other attacks pushing 50000 sideways.
                  if (!gravidade_s.grounded_v) {

                          if (evt == damageValue.getNameStrongCharge_f() || evt == damageValue.getNameStrong_f()) {

                                        jumpIA2_v = false;

                                        atacadoNoAr_v = false;

                                        rg_v.velocity = Vector3.zero;

                                        morreLapadaUp_f(2, 1);

                                        return;
                          }

                          if (evt == damageValue.getNameAP_f(3)) {

                                        atacadoNoAr_v = false;

                                        countAtacadoNoAr_v = 0;

                                        an_v.Play("dead_b");

                                        setGravityAir_f(0);

                                        addForceDead_f(-transform.up, 80000);

                                        addForceDead_f(transform.right * inverte, 40000);
                          } else {

                                        player_v.GetComponent<playerControll>().hit_v = false;

                                        atacadoNoAr_v = false;

                                        countAtacadoNoAr_v = 0;

                                        an_v.Play("dead_b");

                                        setGravityAir_f(0);

                                        if (damageValue.compareHamerDamage_f(evt)) {

                                                addForceDead_f(transform.right * inverte, 100000);
                                        } else {

                                                if (evt == damageValue.getNameTornado_f()) {

                                                        // int Random.Range(0,2) gives 0 or 1: 0 is a mostly
                                                        // upward launch (10000 side, 40000 up), 1 a mostly
                                                        // sideways one (50000 side, 20000 up).
                                                        int chanceForcaTorando = Random.Range(0,2);

                                                        if (chanceForcaTorando == 0) {

                                                            addForceDead_f(transform.right * inverte, 10000);

                                                            addForceDead_f(transform.up, 40000);

                                                        } else {

                                                            addForceDead_f(transform.right * inverte, 50000);

                                                            addForceDead_f(transform.up, 20000);
                                                        }

                                                } else {

                                                    addForceDead_f(transform.right * inverte, 50000);
                                                 }


                                        }
                            }

                            return;
                    }

                  //PERFEITO
                  if (evtTag == "perfectHit") {

                          // The named perfect-hit attacks launch along the world side fixed by
                          // their suffix, independent of inverte.
                          if (evt == "superStrongAttackDi1" || evt == "superStrongAttackDi2" || evt == "superStrongAttackDi3") {

                                            morreLapadaUpDirection_f(2f, 1);

                                            return;
                          }

                          if (evt == "superStrongAttackEs1" || evt == "superStrongAttackEs2" || evt == "superStrongAttackEs3") {

                                            morreLapadaUpDirection_f(-2f, 1);

                                            return;
                          }
                  }


                  // On the ground a strong charge or perfect hit launches with factors (2, 1);
                  // ground attack 7 and a strong hit use (1.5, 1) on ia5_v and (1, 1) otherwise.
                  if (evt == damageValue.getNameGP_f(7) || evt == damageValue.getNameStrong_f() || 
                      evt == damageValue.getNameStrongCharge_f() || evt == damageValue.getTagPerfectHit_f()) {
                            
                      if(evt == damageValue.getNameStrongCharge_f() || evtTag == damageValue.getTagPerfectHit_f()) {

                             morreLapadaUp_f(2, 1);
                      } else {

                          if (ia5_v) {

                                 morreLapadaUp_f(1.5f, 1);

                          } else {

                                 morreLapadaUp_f(1, 1);
                          }
 
                      }

                      return;
                  }

                  // Both side smash-plus names launch with a negative x between −2 and −1.4; a
                  // centered smash-plus uses 1.4 to 2.
                  if (evt == damageValue.getNameSmashPluss_f() + "Di") {

                        morreLapadaUpDirection_f(Random.Range(-2f, -1.4f), 1);

                        return;
                  }

                  if (evt == damageValue.getNameSmashPluss_f() + "Es") {

                        morreLapadaUpDirection_f(Random.Range(-2f, -1.4f), 1);

                        return;
                  }

                  if (evt == damageValue.getNameSmashPluss_f()) {

                        morreLapadaUpDirection_f(Random.Range(1.4f, 2f), 1);

                        return;
                  }

                  // Missile deaths launch toward the missile's side; ia5_v uses the upward launch
                  // with a 2.5 side factor and half the lift.
                  if (evt == damageValue.getNameMissel_f() + "Di") {

                      if (!ia5_v) {

                          morreLapadaRigthForceDirection_f(new Vector2(1f, 1));

                      } else {

                          morreLapadaUpDirection_f(2.5f, 0.5f);
                      }

                        return;

                  }

                  if (evt == damageValue.getNameMissel_f() + "Es") {

                      if (!ia5_v) {

                          morreLapadaRigthForceDirection_f(new Vector2(-1f, 1));

                       } else {

                          morreLapadaUpDirection_f(-2.5f, 0.5f);
                      }

                      return;
                  }

                  // Hammer and asteroid kills use the big upward launch; ia5_v explodes through
                  // morreLapadaRigthIA5_f; other variants get the side launch.
                  if (damageValue.compareHamerDamage_f(evt) || damageValue.compareNameList_f(evt,damageValue.getNameAsteroids_f())) {

                        morreLapadaUp_f(2.5f, 0.5f);
                  } else {

                      if (ia5_v) {

                          morreLapadaRigthIA5_f(new Vector2(1f, 1));

                      } else {

                          if (evt != damageValue.getNameSmash_f() && ia3_v) {

                                  caidoMorto_v = false;
                          }

                          morreLapadaRigth_f(new Vector2(1f, 1));
                      }
                  }

        }

        // Only a missile that leaves more than 1 life pushes the body along the missile's side:
        // 100000 on the ground and 50000 in the air, which is 1800 or 900 after the 0.018 factor.
        if (life_v > 1) {

            if (evt == damageValue.getNameMissel_f() + "Di") {

                    if (getGrounded_f()) {

                            addForceDead_f(transform.right, 100000);
                    } else {

                            addForceDead_f(transform.right, 50000);
                    }

                    return;
            }

            if (evt == damageValue.getNameMissel_f() + "Es") {

                    if (getGrounded_f()) {

                            addForceDead_f(-transform.right, 100000);
                    } else {

                            addForceDead_f(-transform.right, 50000);
                    
                    }
            }
        }
    }

    private IEnumerator explodetime_f(float evt) {

        yield return new WaitForSeconds(evt);

            explodeEvent_f();
    }

    /// <summary>
    /// Side death launch: air gravity 12, the dead state, and forces of 20000 × force.y up and
    /// 35000 × force.x × inverte sideways; with (1, 1) these are 360 and 630 after the 0.018
    /// factor.
    /// </summary>
    private void morreLapadaRigth_f(Vector2 force) {

            if (ia8_v) {

                    return;
            }

            corre_v = false;

            rg_v.velocity = Vector3.zero;

            setGravityAir_f(12);

            an_v.Play(anNameMorreLapada_v);

            addForceDead_f(transform.up * force.y, 20000);

            addForceDead_f(transform.right * force.x * inverte, 35000);
    }

    /// <summary>
    /// ia5_v dies by explosion: at once if a hit_a or hit_b state is playing, otherwise after 0.2
    /// s.
    /// </summary>
    private void morreLapadaRigthIA5_f(Vector2 force) {

            corre_v = false;

            rg_v.velocity = Vector3.zero;

                if (ia5_v) {

                    if (!an_v.GetCurrentAnimatorStateInfo(0).IsName("hit_a") && !an_v.GetCurrentAnimatorStateInfo(0).IsName("hit_b")) {

                            StartCoroutine(explodetime_f(0.2f));

                    } else {

                           explodeEvent_f();
                    }


                    return;
                }
     }

    /// <summary>
    /// Same as morreLapadaRigth_f but the side comes from force.x alone, without inverte.
    /// </summary>
    private void morreLapadaRigthForceDirection_f(Vector2 force) {

            if (ia8_v) {

                    return;
            }

            rg_v.velocity = Vector3.zero;

            an_v.Play(anNameMorreLapada_v);

            setGravityAir_f(12);

            addForceDead_f(transform.up * force.y, 20000);

            addForceDead_f(transform.right * force.x, 35000);
    }

    private void lapadaRigth_f() {

            if (ia8_v) {

                    return;
            }

            an_v.Play(anNameLapadaStrongSemMorrer_v);

            setGravityAir_f(9);

            addForceDead_f(transform.up, 20000);

            addForceDead_f(transform.right * inverte, 35000);
    }

    /// <summary>
    /// Upward death: the collider and this script are switched off, gravity 30 and a launch of
    /// 110000 × addY up and 40000 × addX × inverte sideways. With (2, 1) and inverte −1 that is
    /// 1980 up and 1440 toward −right after the 0.018 factor. Layer 2 is Unity's Ignore Raycast
    /// layer.
    /// </summary>
    private void morreLapadaUp_f(float addX, float addY) {

            if (ia8_v) {

                    return;
            }

            collider.enabled = false;

            enabled = false;

            rg_v.velocity = Vector3.zero;

            attacking_v = false;

            an_v.Play(anNameMorreLapadaStrong_v);

            setGravityAir_f(30);

            addForceDead_f(transform.up, 110000 * addY);

            addForceDead_f(transform.right * inverte, 40000 * addX);

            // deadUp_v keeps the ground-death check in Update from running for this body.
            deadUp_v = true;

            gameObject.layer = 2;

            destroyOnMorre_f();
    }

    private void morreLapadaUpDirection_f(float addX, float addY) {

            if (ia8_v) {

                    return;
            }

            collider.enabled = false;

            enabled = false;

            rg_v.velocity = Vector3.zero;

            attacking_v = false;

            an_v.Play(anNameMorreLapadaStrong_v);

            setGravityAir_f(30);

            addForceDead_f(transform.up, 110000 * addY);

            addForceDead_f(transform.right, 40000 * addX);

            deadUp_v = true;

            gameObject.layer = 2;

            destroyOnMorre_f();
    }

    /// <summary>
    /// Destroys each listed object that is still set, and removes pushOnCollider when present.
    /// </summary>
    private void destroyOnMorre_f() {

            for (int i = 0; i < destroyOnMorre_v.Length; i++) {

                    if (destroyOnMorre_v[i]) {

                        Destroy(destroyOnMorre_v[i].gameObject);
                    }
            }

            if (GetComponent<pushOnCollider>()) {

                    Destroy(GetComponent<pushOnCollider>());
            }

    }

    /// <summary>
    /// Sets the facing; only ia2_v and ia3_v play the matching turn on gr_v here.
    /// </summary>
    private void viraDirecao_f(string direcao) {

            direcao_v = direcao;

            if (ia2_v || ia3_v) {

                if (direcao_v == "es") {

                        playAnimationGR_f(animNameViraEs_v);
                } else {

                        playAnimationGR_f(animNameViraDi_v);
                }

            }
    }

    /// <summary>
    /// Starts death: attack colliders off, dive-smash collision helper removed, the death counted
    /// once, life forced to 0 and the tag changed to "enemieDead". ia8_v goes to morreIa8_f; other
    /// variants arm the landing check and keep the rotation for the death effect.
    /// </summary>
    private void morre_f() {

            if (colliderAttack_v.Length > 0) {

                    changeCollidersAtacksEnable_f(false);
            }

            if (GetComponent<ignoreCollisionDiveSmashPlayer>()) {

                    Destroy(GetComponent<ignoreCollisionDiveSmashPlayer>());
            }

            countEnemie_f();

            life_v = 0;

            morre_v = true;

            tag = "enemieDead";

            if (ia8_v) {

                    morreIa8_f();

                    return;
            }


            StartCoroutine("checkGroundedPosDead_f");

            if (gravidade_s) {

                  gravidade_s.velGGrounded = 2;
            }

            if (transform.Find("kickJump2")) {

                    Destroy(transform.Find("kickJump2").gameObject);
            }

            rotationDeath_v = transform.rotation;

            destroyOnMorre_f();
    }

    private void morreIa8_f() {

            if (transform.Find("kickJump2")) {

                    Destroy(transform.Find("kickJump2").gameObject);
            }

            rotationDeath_v = transform.rotation;

            an_v.Play("dead");

            enabled = false;

            destroyOnMorre_f();
    }

    public void distanceC1_f(float evt) {

    }

    public void distanceC2_f() {

    }

    public void distanceC3_f() {

    }

    private void zeraDistance() {

            maxDistance_v = 0;
    }

    /// <summary>
    /// Knockback push. It always raises maxDistance_v so Update does not clear the push until the
    /// player is maxDis away, then returns for dead or heavy bodies. The force is halved for bodies
    /// held in the air and when the player's ipn is 0, and scaled by the hit distance mapped from
    /// 0..maxDis onto −2.5..0.5 and negated.
    /// </summary>
    private void addForce_f(Vector3 evt) {

            maxDistance_v = maxDis;

            if (morre_v) {

                    return;
            }

            if (pesado_v) {

                    return;
            }

            float forceRDano = foceDanoR;

            forceRDano = foceDanoR;

            if (atacadoNoAr_v) {
    
                    forceRDano *= 0.5f;
            }

            float porcDistance = proporcao.getProporcao_f(distanciaColliderHit_v, 0, maxDis, -2.5f, 0.5f) * -1;

            forceRDano *= porcDistance ;

            if (player_v.GetComponent<playerControll>().ipn == 0) {

                   forceRDano *= 0.5f;
            }

            evt *= forceRDano;

            rg_v.AddForce(evt * Time.deltaTime);
    }

    /// <summary>
    /// Reports the death to the game once: an "Eventual" tag lowers that wave counter, a spawn
    /// without fixed appearance lowers its count in main_s and is re-added, and the death is saved
    /// under enemieRealName.
    /// </summary>
    private void countEnemie_f() {
        
            if (counted_v) {
            
                    return;
            }

            if (GetComponent<tags>().tags_v[0] == "Eventual") {
                    main_s.waveC_s[mainData.getDifficulty_f()].decrementEventual_f();
            }

            if (!GetComponent<myNum>().getFixApear_f()) {

                    main_s.enemiesCount_v[myNum_v]--;

                    main_s.addEnemie_f(myNum_v);
            }

            stats.saveEnemieDead_f(GetComponent<enemieRealName>().getName_f());

            counted_v = true;
    }

    /// <summary>
    /// Final removal: drops items, spawns the death effect at centerP_v with the saved rotation,
    /// counts the death if not yet counted, plays the death sound at the camera's z and destroys
    /// the object.
    /// </summary>
    public void explodeEvent_f() {

            if (dropItem_s) {

                    dropItem_s.drop_f();
            }

            Vector3 posP = centerP_v.transform.position;

            GameObject effect = Instantiate(effectDeath_v, posP, rotationDeath_v) as GameObject;
    
            countEnemie_f();

            Vector3 audioPos = transform.position;

            audioPos.z = Camera.main.transform.position.z;

            addAudio.add_f(player_v.GetComponent<player>().getAudioEnemieDead_f(), audioPos);
          
            Destroy(gameObject);
    }

    /// <summary>
    /// Multiplies the direction by force and applies 0.018 of it as one AddForce: (up, 80000)
    /// becomes an up force of 1440. It does nothing once the Rigidbody is gone.
    /// </summary>
    public void addForceDead_f(Vector3 evt, float force) {

                evt *= force;

                if (rg_v) {

                        rg_v.AddForce(evt * 0.018f);
                }
    }

    /// <summary>
    /// Removal of a landed dead body: it stops the body, waits evt seconds, destroys the Rigidbody
    /// and gravidade, tilts the visual and disables the collider, waits evt2 seconds, moves
    /// centerP_v to the lying position for the facing and explodes. Called from Update with 0.1 and
    /// 0.5, so the explosion comes 0.6 s after landing.
    /// </summary>
    private IEnumerator inativo_f(float evt, float evt2) {

                inativado_v = true;

                rg_v.velocity = Vector3.zero;

                yield return new WaitForSeconds(evt);

                Destroy(GetComponent<Rigidbody>());

                Destroy(gravidade_s);
            
                ajustaPosicaoMorta_f();

                collider.enabled = false;

                yield return new WaitForSeconds(evt2);

                if(direcao_v == "es") {

                    centerP_v.transform.localPosition = localCenterPDeath_es;

                } else {

                    centerP_v.transform.localPosition = localCenterPDeath_di;


                }
            
                explodeEvent_f();
    }

    /// <summary>
    /// Only when inverte is 1 or more, subtracts 0.04 from the raw z component of the "ps" child's
    /// local rotation quaternion.
    /// </summary>
    private void ajustaPosicaoMorta_f() {

                if (inverte >= 1) {

                        Quaternion rotaion = transform.Find("ps").transform.localRotation;

                        rotaion.z -= 0.04f;

                        transform.Find("ps").transform.localRotation = rotaion;
                }
    }

    public bool getComport_f() {

            return comport2SpikeShell_v;
    }

    /// <summary>
    /// The spike shell is pushed along its facing every physics step while it jumps; in FixedUpdate
    /// Time.deltaTime is the fixed step, so at 0.02 s the force is 20.
    /// </summary>
    void FixedUpdate() {
        
            if (Time.timeScale <= 0) {
            
                    return;
            }

            if (comport2SpikeShell_v && !morre_v && !viradoIA3_v && !morre_v && !caidoMorto_v && jumping_v) {
            
                    if (rg_v) {
                    
                            rg_v.AddForce(transform.right * 1000 * Time.deltaTime * inverteThis);
                    }
            }
    }


    /// <summary>
    /// Waits 3 s; if the first attack collider is then still active and enabled, the velocity is
    /// zeroed. Update restarts it each time the body leaves the ground.
    /// </summary>
    private IEnumerator evitaBugOrbitaAttack_f() {

            yield return new WaitForSeconds(3);

            if (colliderAttack_v.Length > 0 && colliderAttack_v[0] && colliderAttack_v[0].active && colliderAttack_v[0].collider.enabled) {

                        rg_v.velocity = Vector3.zero;
            }
    }

	// Update is called once per frame
	void Update () {

            // Paused time skips everything; the later steps depend on this order: ground edge,
            // global destroy, facing sign, drift, AI, clamp, landings, actions and finally the
            // animation picker.
            if (Time.timeScale <= 0) {
            
                    return;
            }

        if (gravidade_s.grounded_v && !grounded_v) {

                grounded_v = true;
        }

        // Detects the frame the body leaves the ground and restarts the 3 s check from the newest
        // take-off.
        if (!gravidade_s.grounded_v && grounded_v) {

                grounded_v = false;

                StopCoroutine("evitaBugOrbitaAttack_f");

                StartCoroutine("evitaBugOrbitaAttack_f");
        }

        // When mainData asks for all enemies to go, the body explodes at once; morre_v is set
        // first so this runs once and hits are ignored.
        if (mainData.getDestroyAllEnemies_f() && !morre_v) {

                    morre_v = true;

                    explodeEvent_f();
        }

        if (direcao_v != "di") {

                inverteThis = -1;

        } else {

                inverteThis = 1;
        }

        if (!enabled) {

                return;
        }

         // escolhendoPosicao_f pushes only while the tumor exists but is hidden, that is during
         // the entry delay.
         escolhendoPosicao_f();

        // After inativo_f removes the Rigidbody, the rest would use it, so Update stops here.
        if (!GetComponent<Rigidbody>()) {
            
                return;
        }

     if (caidoMorto_v && morre_v) {

                rg_v.velocity = Vector3.zero;
        }

    // Each jump attack moves attackType_v 0 → 1 or 1 → 2, which wraps back to 0, so consecutive
    // jump attacks alternate the type.
    if (an_v.GetCurrentAnimatorStateInfo(0).IsName(anNamejumpAttackIA2_v) && checkTypeAttack_v) {

            checkTypeAttack_v = false;

                attackType_v ++;

                if (attackType_v > 1) {

                        attackType_v = 0;
                }

    }

	// No AI while getting up; several IA branches can run in one frame when several flags are set.
	if(!levantando_v) {

            if(ia1_v) {

                  IA_f();

            }

            if(ia2_v || ia7_v) {

            	IA2_f();
            }

            if(ia3_v) {

                  IA3_f();
            }

            if (ia4_v) {

                    IA4_f();
            }

            if (ia5_v) {

                   IA5_f();
            }

            if (ia6_v) {

                   IA6_f();
            }

            if (ia8_v) {

                   IA8_f();
            }
	}

        distanciaColliderHit_v = Vector3.Distance(transform.position, player_v.transform.position);

        localangularvelocity = transform.InverseTransformDirection(rg_v.velocity);

        // Outside strong falls and jump attacks, velocity is cleared once the player is at least
        // maxDistance_v away. After zeraDistance that threshold is 0, so the clear happens every
        // frame until addForce_f raises it to maxDis again; permiteDeslocamento_v, death, the IA2
        // jump and a kinematic body skip it.
        if (!levaDanoStrong_v && !jumpAtackIA6_v) {
        
                if(distanciaColliderHit_v >= maxDistance_v && !morre_v && !jumpIA2_v && !rg_v.isKinematic) {

                          if (!permiteDeslocamento_v) {

                                  rg_v.velocity = new Vector3(0,0,0);
                          }

                          zeraDistance();
                }
        } else {

                // During a strong fall, a downward local velocity on the ground brings back normal
                // air gravity.
                if (localangularvelocity.y < -0.1f && gravidade_s.grounded_v) {

                    normalGravity_f();

                    gravidade_s.velGGrounded = gravidade_s.velGGrounded;
                }
        }

        // A dead body that lands with the landing check armed, not launched upward and not already
        // being removed: it plays the dead fall, stops colliding with the player, is pinned and
        // starts inativo_f. A tornado hit within the last 0.1 s skips this frame, and bodies whose
        // collider was switched off by the upward launches never pass.
        if (gravidade_s.groundedPlaneta_v && morre_v && checkGrounded_v && !deadUp_v && !inativado_v) {

            if (lastHitTemp_v == "tornado" && morre_v) {

                    return;
            }

            if (collider.enabled) {

                if(anNameGroundedFallMorto_v != string.Empty) {

                    an_v.Play(anNameGroundedFallMorto_v);
                }

                setIgnoreCollisionPlayer_f(true);

                caidoMorto_v = true;

                StartCoroutine(inativo_f(0.1f, 0.5f));

                caidoPosicaoCollider_f();

                return;
            }
        }

        // A live body landing from a strong fall plays the fall (or, after a jump attack, the
        // landing and a ground smash effect 0.03 s later), lies down and gets up through levanta_f
        // after secondTimeFall_v.
        if (gravidade_s.groundedPlaneta_v && !morre_v  && checkGrounded_v) {

                    if (levaDanoStrong_v || jumpAtackIA6_v) {

                            if (collider.enabled) {

                                    if (levaDanoStrong_v) {

                                            an_v.Play(anNameGroundedFall_v);
                                    } else if (jumpAtackIA6_v) {

                                            an_v.Play(amorteceAttackIA6_v);

                                            StopCoroutine("addSmashGroundEffect_f");

                                            StartCoroutine("addSmashGroundEffect_f", 0.03f);
                                    }
                                
                                    caidoMorto_v = true;

                                    levaDanoStrong_v = false;

                                    checkGrounded_v = false;

                                    StopCoroutine("levanta_f");

                                    StartCoroutine("levanta_f", secondTimeFall_v);

                                    caidoPosicaoCollider_f();
                        }
                    }
        }

        // A live body landing after an air hit plays the dead fall if it was slammed or the normal
        // fall otherwise, clears the slam and starts levanta_f.
        if (gravidade_s.groundedPlaneta_v && !morre_v && caiNoAr_v && checkGrounded_v && collider.enabled) {

                if (arremessadoAoSolo_v) {

                        an_v.Play(anNameGroundedFallMorto_v);
                } else {

                      an_v.Play(anNameGroundedFall_v);  
                }

                arremessadoAoSolo_v = false;

               caiNoAr_v = false;

               caidoMorto_v = true;

               levaDanoStrong_v = false;

               checkGrounded_v = false;

               StopCoroutine("levanta_f");

               StartCoroutine("levanta_f", secondTimeFall_v);

               caidoPosicaoCollider_f();
        }

        // On the ground outside strong falls, ground gravity is reset to the gravidade default.
        if (gravidade_s.groundedPlaneta_v && !morre_v && !levaDanoStrong_v && !jumpAtackIA6_v && !deadUp_v) {

                gravidade_s.velGGrounded = gravidade_s.velGAirR;
        }

        // During blocks and ia6_v actions the animation picker and the air hold are skipped so
        // those animations are not overridden.
        if (bloking_v) {

                  return;
        }

        if (acaoPerto_v) {

                  return;
        }

        if (acaoLonge_v) {

                return;
        }

        algoritimoAnimacao_f();

        atacadoNoAr_f();
    }

    /// <summary>
    /// Spawns the ground smash effect at the body with z −5, raises its "an" child to local y 0.44
    /// and sets that child's rotation to a zero quaternion.
    /// </summary>
    private IEnumerator addSmashGroundEffect_f(float evt) {

            yield return new WaitForSeconds(evt);

            Vector3 ps = transform.position;

            ps.z = -5;

            GameObject effect = Instantiate(effectSmashGround_v, ps, transform.rotation) as GameObject;

            Transform anEffect = effect.transform.Find("an").transform;

            anEffect.localPosition = new Vector3(0,0.44f,0);
    
            anEffect.transform.rotation = new Quaternion();
    }
    
    /// <summary>
    /// Starts the ia6_v run cycle with a 4 s stop; stopCorreIA6_f and startCorreIA6_f then restart
    /// each other by name for as long as the object lives.
    /// </summary>
    private void startIA6_f() {

            if (dance_v) {

                    return;
            }

            StopCoroutine("startCorreIA6_f");

            StopCoroutine("stopCorreIA6_f");

            StartCoroutine("stopCorreIA6_f", 4);
    }

    private void startIA8_f() {

            StopCoroutine("startCorreIA8_f");

            StopCoroutine("stopCorreIA8_f");

            StartCoroutine("stopCorreIA8_f", 4);
    }

    /// <summary>
    /// With int Random.Range(0,11), a roll of 5 to 10 (6 of 11) starts an attack when the body is
    /// grounded and free; otherwise, or if the attack did not start, it may run in a random
    /// direction. After time seconds it hands over to stopCorreIA6_f with 4 s (Random.Range(4,4)
    /// returns 4).
    /// </summary>
    private IEnumerator startCorreIA6_f(float time) {

            int rNum = Random.Range(0,11);

            if (rNum >= 5) {

                    if (!acaoLonge_v && !acaoPerto_v) {

                            if (!an_v.GetCurrentAnimatorStateInfo(0).IsName("endBlock") && !jumpAtackIA6_v && !attacking_v && gravidade_s.grounded_v && !breakBlock_v && !blockIA_v) {

                                    attacking_v = true;

                                    checkGrounded_v = false;

                                    acaoPerto_v = false;

                                    acaoLonge_v = false;
                            }
                    }
            }

            if(!levaDano_v && !neutroAttack_v && !attacking_v && !breakBlock_v && !blockIA_v) {

                    corre_v = true;

                    sorteiDirecao_f();
            }

            yield return new WaitForSeconds(time);

            StopCoroutine("stopCorreIA6_f");

            StartCoroutine("stopCorreIA6_f", Random.Range(4,4));
    }

    /// <summary>
    /// Stops running, waits, then restarts the run phase for 5 or 6 s (int Random.Range(5,7)).
    /// </summary>
    private IEnumerator stopCorreIA6_f(float time) { 

            corre_v = false;

            yield return new WaitForSeconds(time);

            StopCoroutine("startCorreIA6_f");

            StartCoroutine("startCorreIA6_f", Random.Range(5,7));
    }

    /// <summary>
    /// Like the ia6_v pair but without attacks: halfway through the wait it may start running,
    /// unless the attack cycle is on.
    /// </summary>
    private IEnumerator startCorreIA8_f(float time) {

            yield return new WaitForSeconds(time/2);

            if(!levaDano_v && !neutroAttack_v && !attacking_v && !breakBlock_v && !blockIA_v && !cicleAnimation_v) {

                    corre_v = true;

                    sorteiDirecao_f();
            }

            yield return new WaitForSeconds(time/2);

            StopCoroutine("stopCorreIA8_f");

            StartCoroutine("stopCorreIA8_f", Random.Range(4,4));
    }

    private IEnumerator stopCorreIA8_f(float time) { 

            corre_v = false;

            yield return new WaitForSeconds(time);

            StopCoroutine("startCorreIA8_f");

            StartCoroutine("startCorreIA8_f", Random.Range(5,7));
    }

    /// <summary>
    /// The spike-shell variant uses its jump cycle instead, so it gets no run cycle.
    /// </summary>
    private void startIA3_f() {

            if (comport2SpikeShell_v) {

                    return;
            }

            StopCoroutine("startCorreIA3_f");

            StopCoroutine("stopCorreIA3_f");

            StartCoroutine("stopCorreIA3_f", 5);
    }

    /// <summary>
    /// The spike shell takes the life and leaves its landed state; other ia3_v bodies only restart
    /// their run cycle.
    /// </summary>
    public void counterStrong_f(Collider evt) {

      if (comport2SpikeShell_v) {

              lading_v = false;

              perdeLife_f(evt.name, evt.tag);

              return;
      }

      counterRestartIA3_f(evt);
    }

    /// <summary>
    /// Stops and restarts the run cycle 7 to 14 s later (int Random.Range(7,15)); the spike shell
    /// ignores it.
    /// </summary>
    public void reStartIA3Event_f() {

            if (comport2SpikeShell_v) {

                    return;
            }

            rg_v.velocity = Vector3.zero;

            StopCoroutine("startCorreIA3_f");

            StopCoroutine("stopCorreIA3_f");

            StartCoroutine("startCorreIA3_f", Random.Range(7, 15));
    }
    
    /// <summary>
    /// For the plain ia3_v it restarts the run cycle. For the spike shell it crouches the capsule
    /// and lands it: a tornado also makes it jump again right away, and any other hit takes its
    /// life, counted as "strongCharge" when this object is named "Spazzy".
    /// </summary>
    public void counterRestartIA3_f(Collider evt) {

    	if (!comport2SpikeShell_v) {

        	rg_v.velocity = Vector3.zero;

        	StopCoroutine("startCorreIA3_f");

        	StopCoroutine("stopCorreIA3_f");

       		StartCoroutine("startCorreIA3_f", Random.Range(7, 15));

          return;

  		}


      if (evt.tag == "tornado") {

          lading_v = true;

          blockJump_v = true;

          GetComponent<CapsuleCollider>().center = centerDownCollider_v;

          GetComponent<CapsuleCollider>().height = heightDownCollider_v;

          endDanoEvent_f();

          setGravityAir_f(12);

          executeJumpIA3_f();

          perdeLife_f(evt.name, evt.tag);

          return;
      }

      string nameM = evt.name;

      if (name == "Spazzy") {
      
              nameM = "strongCharge";
      }

      lading_v = true;

    	blockJump_v = true;

    	GetComponent<CapsuleCollider>().center = centerDownCollider_v;

    	GetComponent<CapsuleCollider>().height = heightDownCollider_v;

    	endDanoEvent_f();

    	setGravityAir_f(12);

    	perdeLife_f(nameM, evt.tag);
    }

    /// <summary>
    /// Runs in a random direction unless hit or in the neutral attack, then stops after time
    /// seconds through stopCorreIA3_f with 5 s; the stop then waits and restarts this for 7 to 14
    /// s.
    /// </summary>
    private IEnumerator startCorreIA3_f(float time) {

            if(!levaDano_v && !neutroAttack_v) {

                    corre_v = true;

                    sorteiDirecao_f();
            }

            yield return new WaitForSeconds(time);

            StopCoroutine("stopCorreIA3_f");

            StartCoroutine("stopCorreIA3_f", Random.Range(5,5));
    }

    private IEnumerator stopCorreIA3_f(float time) { 

            corre_v = false;

            yield return new WaitForSeconds(time);

            StopCoroutine("startCorreIA3_f");

            StartCoroutine("startCorreIA3_f", Random.Range(7,15));
    }

    /// <summary>
    /// Starts the ia1_v/ia4_v/ia5_v cycle 0.5 to 4 s from now, except in the wave-29 case.
    /// </summary>
    private void startIA_f() {

            if (dance_v) {

                    return;
            }

            StopCoroutine("startCorre_f");

            StartCoroutine("startCorre_f", Random.Range(0.5f,4));
    }

    private IEnumerator blockAtack_f(float time) {

            blockAttack_v = true;

            yield return new WaitForSeconds(time);

            blockAttack_v = false;
    }

    /// <summary>
    /// After the wait rolls 0–3. When the body is free and attacks are not blocked, an attack
    /// starts if the roll reaches attackProbability_v: within 3 units that is 1, so 3 of 4 rolls
    /// attack; farther it is 2, so 2 of 4. Otherwise it runs in a random direction. The stop
    /// follows after 0.5–1 s near the player or 2–5 s away.
    /// </summary>
    private IEnumerator startCorre_f(float time) {

            yield return new WaitForSeconds(time);

            int rNum = Random.Range(0,4);

            if (!levaDano_v && !levaDanoStrong_v && !attacking_v && !neutroAttack_v) {

              if(rNum >= attackProbability_v && !blockAttack_v && !ia5_v && !blockAttackIa4_v) {

                      updateDirecao_f();

                      attacking_v = true;

		                  if (startAttackPoint_v) {

			                  startAttackPoint_v.transform.position = transform.position;
                        }
              } else {

                      corre_v = true;

                      sorteiDirecao_f();
               }
	          }

            StopCoroutine("stopCorre_f");

            if (Vector3.Distance(transform.position, player_v.transform.position) <= 3) {

                    StartCoroutine("stopCorre_f", Random.Range(0.5f,1));
            } else {

                    StartCoroutine("stopCorre_f", Random.Range(2f,5f));
            }
    }

    /// <summary>
    /// Stops running unless attacking, then restarts the roll 0.5 to 4 s later.
    /// </summary>
    private IEnumerator stopCorre_f(float time) { 

            yield return new WaitForSeconds(time);

            if (!attacking_v && !neutroAttack_v) {

              corre_v = false;
            }

            StopCoroutine("startCorre_f");

            StartCoroutine("startCorre_f", Random.Range(0.5f,4));
    }

    /// <summary>
    /// Picks a random side unless the body just turned to a player behind, is hit, blocks, acts, is
    /// leaving a block or sees the player.
    /// </summary>
    private void sorteiDirecao_f() {

        if (percebendoCostasIA6_v) {

                  return;
        }

        if (levaDano_v) {

                 return;
        }

        if (bloking_v || acaoLonge_v || acaoPerto_v || an_v.GetCurrentAnimatorStateInfo(0).IsName("endBlock") || vendoPlayerIA6_v) {

                return;
        }

      int newDir = Random.Range(0,2);

      mudaDirecao_f(newDir);
    }

    /// <summary>
    /// Only 1 gives "di"; 0, -1 and any other value give "es". Clearing virado_v lets direcao_f
    /// play the turn.
    /// </summary>
    private void mudaDirecao_f(int evt) {

            int num = evt;

      if (num == 1) {

          direcao_v = "di";
      } else {

          direcao_v = "es";
      }

      virado_v = false;
    }

    private void updateDirecao_f() {

    }

    public void lastDirecaoEvent_f(string direcao) {

            lastDirecao_v = direcao;

            virado_v = false;
    }

    /// <summary>
    /// Idle only when no hit, fall, death, run, action, attack, block or guard-break flag is set.
    /// </summary>
    private void parado_f() {

      if (!levaDano_v && !levaDanoStrong_v && !jumpAtackIA6_v && !caiNoAr_v && 
          !morre_v && !corre_v && !acaoPerto_v && !acaoLonge_v && !attacking_v && 
          !bloking_v && !neutroAttack_v && !breakBlock_v) {

          parado_v = true;
      } else {

          parado_v = false;
      }
    }

    /// <summary>
    /// Stops running for autoAtackTime_v seconds of neutral attack; algoritimoAnimacao_f plays it
    /// once through startNeutro_v.
    /// </summary>
    private IEnumerator neutroAttack_f() {

      neutroAttack_v = true;

      corre_v = false;

      yield return new WaitForSeconds(autoAtackTime_v);

      neutroAttack_v = false;

      startNeutro_v = false;
    }

    /// <summary>
    /// AI for ia1_v, also called from IA2_f for ia7_v. It starts a neutral attack when the player
    /// is close and open, sets attackProbability_v by distance, handles the attack state (speed,
    /// collider, start marker), turns to the current direction and, when the body is free and
    /// grounded, updates idle and runs.
    /// </summary>
    private void IA_f() {

            if (dance_v) {

                  return;
            }

            if (caidoMorto_v) {
            
                  return;
            }

            if (caiNoAr_v) {

                  return;
            }
            
            if (inativado_v) {

                  return;
            }

            if (escolhendoPosicao_v) {

                  return;
            }

            // The neutral attack needs the player within minDistanceAutoAtack_v, a grounded body
            // that is not hit, attacking or dead, and a player that is not immune, dive-smashing
            // or attacking.
            if (Vector3.Distance(transform.position, player_v.transform.position) <= minDistanceAutoAtack_v 
                && !neutroAttack_v && gravidade_s.grounded_v  && !attacking_v
                && !levaDano_v && !neutroAttack_v && !player_v.GetComponent<playerControll>().immuneDano_v
                && !player_v.GetComponent<playerControll>().getDiveSmashPluss_f() 
                && !player_v.GetComponent<playerControll>().atacando_v 
                && !levaDano_v && !levaDanoStrong_v && !morre_v) { 

                    StartCoroutine("neutroAttack_f");
            }

            if(Vector3.Distance(transform.position, player_v.transform.position) <= 3) {

                attackProbability_v = 1;
            } else {

                attackProbability_v = 2;
            }
          
            // While "atack" plays, the speed switches to velAtack_v, the body passes through the
            // player, the attack collider is on, and the attack ends once the body is 5 units from
            // where it started.
            if (an_v.GetCurrentAnimatorStateInfo(0).IsName("atack")) {

                if (vel_v != velAtack_v) {

                          vel_v = velAtack_v;

                          playAnimationGR_f(animNameViraEs_v);
                }

              gr_v.transform.localScale = defaultGrScale_v;

              levaDano_v = false;

              pointHead_v.gameObject.active = false;

              setIgnoreCollisionPlayer_f(true);

              if (colliderAttack_v[0] != null) {

                      colliderAttack_v[0].collider.enabled = true;
              }

              if(!startAttackPoint_v) {

              startAttackPoint_v = new GameObject("startAttackPoint");

              startAttackPoint_v.transform.position = transform.position;

              }else if(Vector3.Distance(transform.position, startAttackPoint_v.transform.position) >= 5 && attacking_v) {

              Destroy(startAttackPoint_v.gameObject);

              attacking_v = false;

              virado_v = false;

              }

            }else if(corre_v || parado_v) {
		
              // Running or idle restores the run speed and the head point; player collisions come
              // back unless the body is being hit.
              pointHead_v.gameObject.active = true;

              vel_v = velR_v;

              if (!levaDano_v) {
                    setIgnoreCollisionPlayer_f(false);
              }

              if (colliderAttack_v[0]) {

                      colliderAttack_v[0].collider.enabled = false;
              }
            }

            if (!attacking_v && !neutroAttack_v) {

              direcao_f();
            }

            if (levaDano_v) {

                  return;
            }

            if (levaDanoStrong_v) {

                  return;
            }

            if (caiNoAr_v) {

                  return;
            }

            if (jumpAtackIA6_v) {

                return;
            }

            if (!gravidade_s.grounded_v) {

                  return;
            }

            parado_f();

            corre_f();
    }

    public void detectPlayerOn_f(GameObject myDetect, GameObject detected) {

    }

    /// <summary>
    /// Reacts while a detector keeps seeing the player, but only after the tumor is gone and the
    /// delay has ended, and only while grounded and not hit. ia8_v turns to the detector side and
    /// starts its attack; ia5_v faces the detector's tag; ia4_v attacks at most every 1.5 s; ia7_v
    /// records the side when the player uses a power.
    /// </summary>
    public void detectPlayerStay_f(GameObject myDetect, GameObject detected) {

            if (tumor_v || escolhendoPosicao_v) {

                return;
            }

            if (!gravidade_s.grounded_v || levaDano_v || levaDanoStrong_v) {

                attacking_v = false;

                return;
            }

            if (ia8_v) {
            //bullyBoss
                if (!cicleAnimation_v && !blockAttack_v && !waitAttack_v) {

                        // ia8_v stops, faces the detector's side, remembers the player's position
                        // in a fresh PointDetect object and starts attackBullyBoss_f; waitAttack_v
                        // keeps a second start out until it runs.
                        corre_v = false;

                        if (myDetect.name == "detectEs" && direcao_v != "es") {

                                mudaDirecao_f(0);
                        }

                        if (myDetect.name == "detectDi" && direcao_v != "di") {

                                mudaDirecao_f(1);
                        }

                        if (pointDetect_v != null) {

                                Destroy(pointDetect_v);
                        }


                        waitAttack_v = true;

                        StopCoroutine("attackBullyBoss_f");

                        StartCoroutine("attackBullyBoss_f");

                        pointDetect_v = new GameObject("PointDetect");
                        
                        pointDetect_v.transform.position = detected.transform.position;
                }

                return;
            }

            if (ia5_v) {

                    bombSeguePlayer_f(myDetect.tag);
            }

            if (ia4_v && !attacking_v && !blockAttackIa4_v) {

                    blockAttackIa4_v = true;

                    attacking_v = true;

                    corre_v = false;

                    StartCoroutine(blockAttackIA4_f());
            }

            if (ia7_v) {

                    if (detected.GetComponent<playerControll>().getUsingPower_f()) {


                    if (myDetect.name == "detectaDi") {

                        directionDettect_v = -1;
                    }

                    if (myDetect.name == "detectaEs") {

                        directionDettect_v = 1;
                    }
                    } else {

                            directionDettect_v = 0;
                    }
            }
    }

    private IEnumerator blockAttackIA4_f() {

            blockAttackIa4_v = true;

            yield return new WaitForSeconds(1.5f);

            blockAttackIa4_v = false;
    }

    /// <summary>
    /// Clears the ia7_v detected side when the detector that set it loses the player.
    /// </summary>
    public void detectPlayerOff_f(GameObject myDetect, GameObject detected) {

            if (ia7_v) {
                     if (myDetect.name == "detectaDi" && directionDettect_v == -1) {

                        directionDettect_v = 0;
                     }

                     if (myDetect.name == "detectaEs" && directionDettect_v == 1) {

                        directionDettect_v = 0;
                     }
            }
    }

    /// <summary>
    /// Like IA_f without the neutral attack or the attack state handling; ia4_v attacks are started
    /// from detectPlayerStay_f.
    /// </summary>
    private void IA4_f() {

          if (inativado_v) {

                  return;
          }

          if (escolhendoPosicao_v) {

                  return;
          }

          if (Vector3.Distance(transform.position, player_v.transform.position) <= 3) {

                attackProbability_v = 1;
          } else {

                attackProbability_v = 2;
          }

          if (corre_v || parado_v) {

              pointHead_v.gameObject.active = true;

              vel_v = velR_v;

              if (!levaDano_v) {
                    setIgnoreCollisionPlayer_f(false);
              }
          }


          if (!attacking_v) {

              direcao_f();
          }


          if (levaDano_v) {

                  return;
          }

          if (levaDanoStrong_v) {

                  return;
          }

          if (caiNoAr_v) {

                  return;
          }

          if (!gravidade_s.grounded_v) {

              return;
          }

          parado_f();

          corre_f();
    }

    /// <summary>
    /// While a target is set the body follows it at force 10500, stops when touching the player and
    /// explodes 4 s after following began. Both side raycasts reach 2 units from centerP_v; the
    /// second one, when it hits anything, decides encostandoPlayer_v.
    /// </summary>
    private void IA5_f() {

          if (tumor_v.gameObject != null) {

                  return;
          }

          if (inativado_v) {

                  return;
          }

          if (escolhendoPosicao_v) {

                  return;
          }

          if (targetSegueIA5_v != null) {

                  if (!seguindoIA5_v) {

                          StopCoroutine("startCorre_f");

                          StopCoroutine("stopCorre_f");

                          seguindoIA5_v = true;

                          velR_v = 10500;

                          corre_v = true;

                          StartCoroutine(countTimeExplosionIA5_f()); 

                  } else {

                          if (encostandoPlayer_v) {

                              corre_v = false;

                          } else {

                              corre_v = true;
                          }

                  }

                  if (Physics.Raycast(centerP_v.transform.position, transform.right, out rayIa5Di_v, 2)) {

                        if (rayIa5Di_v.collider.tag == "Player") {

                              Debug.DrawLine(centerP_v.transform.position , rayIa5Di_v.point);

                                if (rayIa5Di_v.distance <= 0.8f) {

                                        encostandoPlayer_v = true;
                                } else {

                                        encostandoPlayer_v = false;
                                }
                        } else {

                                 encostandoPlayer_v = false;
                        }
                  }

                  if (Physics.Raycast(centerP_v.transform.position, -transform.right, out rayIa5Es_v, 2)) {

                        if (rayIa5Es_v.collider.tag == "Player") {

                              Debug.DrawLine(centerP_v.transform.position , rayIa5Es_v.point);

                                if (rayIa5Es_v.distance <= 0.8f) {

                                        encostandoPlayer_v = true;
                                } else {

                                        encostandoPlayer_v = false;
                                }
                        } else {

                                encostandoPlayer_v = false;
                        }
                  }

          } 

          if (Vector3.Distance(transform.position, player_v.transform.position) <= 3) {

                    attackProbability_v = 1;
          } else {

                  attackProbability_v = 2;
          }

          if (corre_v || parado_v) {

              pointHead_v.gameObject.active = true;

              vel_v = velR_v;

              if (!levaDano_v) {
                    setIgnoreCollisionPlayer_f(false);
              }
          }


              direcao_f();


          if (levaDano_v) {

                  return;
          }

          if (levaDanoStrong_v) {

                  return;
          }

          if (caiNoAr_v) {

                  return;
          }

          if (!gravidade_s.grounded_v) {

              return;
          }

          parado_f();

          corre_f();
    }

    /// <summary>
    /// Faces the side named by the detector's tag.
    /// </summary>
    private void bombSeguePlayer_f(string direction) {

            direcao_v = direction;

            virado_v = false;
    }

    private IEnumerator percebendoCostasIA6_f() {

            percebendoCostasIA6_v = true;

            yield return new WaitForSeconds(0.5f);

            percebendoCostasIA6_v = false;
    }

    private IEnumerator blockIATime_f(int evt) {

            blockIA_v = true;

            yield return new WaitForSeconds(evt);

            blockIA_v = false;
    }

    /// <summary>
    /// ia6_v AI. On the ground it re-arms its falling attack collider, pushes along its facing
    /// while jump-attacking in the air, turns when a raycast finds the player within 3 units
    /// behind, and looks 5 units ahead: within 1.6 units it starts acaoPerto_f, farther it starts
    /// acaoLonge_f. When free it idles or runs.
    /// </summary>
    private void IA6_f() {

            if (dance_v) {

                    return;
            }


            if (breakBlock_v) {

                    return;
            }

            if (blockIA_v) {

                    return;
            }

            if (inativado_v) {

                    return;
            }

            if (escolhendoPosicao_v) {

                    return;
            }

            if (direcao_v != "di") {

                    inverteThis = -1;

            } else {

                    inverteThis = 1;
            }

            if (gravidade_s.grounded_v) {

                    transform.Find("colliderAttackCaida").GetComponent<levaHit>().enabled = true;

                    transform.Find("colliderAttackCaida").GetComponent<hitPlayer>().enabled = true;

                    an_s.enableCattackCaida_f(0);
            }

            if (jumpAtackIA6_v) {

                    if (!gravidade_s.grounded_v) {

                            addForceDead_f(transform.right, 1000 * inverteThis);
                    }
            }

            RaycastHit hit;

            // The back ray points opposite the facing because -transform.right is multiplied by
            // inverteThis.
            if( Physics.Raycast(transform.position, -transform.right * inverteThis, out hit, 3) && 
                gravidade_s.grounded_v && !levaDano_v && !percebendoCostasIA6_v) { 

                if (hit.collider != null) {

                  if (hit.collider.tag == "Player" && !jumpAtackIA6_v) {

                        if (direcao_v == "di") {

                              direcao_v = "es";
                        } else {
                            
                              direcao_v = "di";
                        }

                      StartCoroutine(percebendoCostasIA6_f());
                  } 
                }

              Debug.DrawLine(transform.position , hit.point);
            }

            if (Physics.Raycast(transform.position, transform.right * inverteThis, out myVision, 5) 
                && gravidade_s.grounded_v && !levaDano_v) {

                  if (myVision.collider.tag == "Player") {

                              vendoPlayerIA6_v = true;

                              if (myVision.distance <= 1.6f) {

                                 if(!jumpAtackIA6_v  && !attacking_v && !acaoPerto_v && !acaoLonge_v && !bloking_v) {

                                    if (!an_v.GetCurrentAnimatorStateInfo(0).IsName("quebraBlock") 
                                     && !an_v.GetCurrentAnimatorStateInfo(0).IsName("amortece") 
                                     && !an_v.GetCurrentAnimatorStateInfo(0).IsName("endBlock") && !breakBlock_v) {

                                        StopCoroutine("acaoPerto_f");

                                        StartCoroutine("acaoPerto_f");

                                        blockSmashObj_v.SetActive(false);
                                    }

                                 }
                            } else {

                                if(!jumpAtackIA6_v  && !attacking_v && !acaoLonge_v && !acaoPerto_v && !bloking_v) {
                                      if (!an_v.GetCurrentAnimatorStateInfo(0).IsName("quebraBlock") 
                                     && !an_v.GetCurrentAnimatorStateInfo(0).IsName("amortece") 
                                     && !an_v.GetCurrentAnimatorStateInfo(0).IsName("endBlock") && !breakBlock_v) {

                                        StopCoroutine("acaoLonge_f");

                                        StartCoroutine("acaoLonge_f");

                                        blockSmashObj_v.SetActive(false);

                                      }
                                    }
                                }

                              Debug.DrawLine(transform.position , myVision.point);
                  }

            } else { 

            vendoPlayerIA6_v = false;
            }

            if (corre_v || parado_v) {

                    pointHead_v.gameObject.active = true;

                    vel_v = velR_v;

                    if (!levaDano_v) {

                            setIgnoreCollisionPlayer_f(false);
                    }
            }


                    direcao_f();

                    if (bloking_v) {

                            return;
                    }

                    if (levaDano_v) {

                            return;
                    }

                    if (levaDanoStrong_v) {

                            return;
                    }

                    if (jumpAtackIA6_v) {

                            return;
                    }

                    if (caiNoAr_v) {

                            return;
                    }

                    if (!gravidade_s.grounded_v) {

                            return;
                    }

                    if (acaoPerto_v) {

                            return;
                    }

                    if (acaoLonge_v) {

                            return;
                    }

                    parado_f();

                    corre_f();
    }

    /// <summary>
    /// ia8_v AI. While jumping toward pointDetect_v the push is 100 × distance: at 3 units it is
    /// 300 × inverteThis, or 5.4 after the 0.018 factor, every Update in the air. The spin
    /// animation adds a 9000 push, and while the attack cycle runs nothing else happens.
    /// </summary>
    private void IA8_f() {

            if (breakBlock_v) {

                    return;
            }

            if (blockIA_v) {

                    return;
            }

            if (inativado_v) {

                    return;
            }

            if (escolhendoPosicao_v) {

                    return;
            }

            parado_f();

            if (jumpAtackIA6_v && !gravidade_s.grounded_v && pointDetect_v != null) {

                    if (!gravidade_s.grounded_v) {

                        float numForceJump = 100 * Vector3.Distance(transform.position, pointDetect_v.transform.position);

                        addForceDead_f(transform.right, numForceJump * inverteThis);
                   }
            }

            // In the air ia8_v moves to layer 20 and takes myLayer_v back on landing.
            if (gravidade_s.grounded_v) {

                  gameObject.layer = myLayer_v;

            } else {

                  gameObject.layer = 20;
            }

            if (an_v.GetCurrentAnimatorStateInfo(0).IsName("brutySpin") && cicleAnimation_v) {

                  addForceDead_f(transform.right, 9000 * inverteThis);
            }

            if (cicleAnimation_v) {

                    return;
            }

            correIA8Condition_f();

            if (blockAttack_v) {

                    return;
            }

            if (direcao_v != "di") {

                    inverteThis = -1;

            } else {

                    inverteThis = 1;
            }

            if (gravidade_s.grounded_v) {

                transform.Find("colliderAttackCaida").GetComponent<levaHit>().enabled = true;

                transform.Find("colliderAttackCaida").GetComponent<hitPlayer>().enabled = true;

                an_s.enableCattackCaida_f(0);
            }

            if (corre_v || parado_v) {

                    pointHead_v.gameObject.active = true;

                    vel_v = velR_v;

                    if (!levaDano_v) {

                            setIgnoreCollisionPlayer_f(false);
                    }
            }

            direcao_f();
    }

    /// <summary>
    /// Runs only when no block, hit, fall, jump attack or ia6_v action is in progress and the body
    /// is grounded.
    /// </summary>
    private void correIA8Condition_f() {

            if (bloking_v) {

                    return;
            }

            if (levaDano_v) {

                    return;
            }

            if (levaDanoStrong_v) {

                    return;
            }

            if (jumpAtackIA6_v) {

                    return;
            }

            if (caiNoAr_v) {

                    return;
            }

            if (!gravidade_s.grounded_v) {

                    return;
            }

            if (acaoPerto_v) {

                    return;
            }

            if (acaoLonge_v) {

                    return;
            }

            corre_f();
    }


    public void setBreakBlockEvent (bool evt) {

            breakBlock_v = evt;
    }

    /// <summary>
    /// Plays a turn when direcao_v differs from lastDirecao_v, restoring gr_v's scale; virado_v
    /// keeps it from playing again until a new direction is chosen.
    /// </summary>
    private void direcao_f() {

            if (virado_v) {

                  return;
            }

            if(direcao_v == "di" && lastDirecao_v != direcao_v) {

                playAnimationGR_f(animNameViraDi_v);

                virado_v = true;

                gr_v.transform.localScale = defaultGrScale_v;

                lastDirecao_v = direcao_v;
            }

            if(direcao_v == "es" && lastDirecao_v != direcao_v) {

                playAnimationGR_f(animNameViraEs_v);

                virado_v = true;

                gr_v.transform.localScale = defaultGrScale_v;

                lastDirecao_v = direcao_v;
            }
    }

    /// <summary>
    /// After 0.1 s it plays "antiAtack" and starts the attack cycle; endAttackBrutty_f ends it.
    /// </summary>
    public IEnumerator attackBullyBoss_f() {

            yield return new WaitForSeconds(0.1f);

            acaoLonge_v = true;

            acaoPerto_v = false;

            parado_v = false;

            levaDano_v = false;

            attacking_v = true;

            an_v.Play("antiAtack");

            cicleAnimation_v = true;

            checkGrounded_v = false;

            corre_v = false;

            acaoPerto_v = false;

            acaoLonge_v = false;

            endBlockSmash_f();

            acaoLonge_v = false;

            waitAttack_v = false;
    }

    /// <summary>
    /// Ends the ia8_v attack and blocks a new one for 0.1 s.
    /// </summary>
    public void endAttackBrutty_f() {

        attacking_v = false;

        cicleAnimation_v = false;

        StartCoroutine(blockAtack_f(0.1f));
    }

    /// <summary>
    /// Far action for ia6_v: a 1–10 roll of 5 or more (6 of 10) plays "antiSoco" for 1 s when not
    /// attacking; lower rolls start "antiAtack". numWait_v here is a local that starts at 0, so the
    /// flag clears at once on the paths that do not set it.
    /// </summary>
    private IEnumerator acaoLonge_f() {

            acaoLonge_v = true;

            float numWait_v = 0;

      if (gravidade_s.grounded_v) {

          acaoPerto_v = false;

          parado_v = false;

          levaDano_v = false;

          int rNum = Random.Range(1,11);

          if (rNum >= 5) {

              if (!attacking_v) {

                  if (!an_v.GetCurrentAnimatorStateInfo(0).IsName("antiSoco")) {


                      corre_v = false;

                      an_v.Play("antiSoco");

                      numWait_v = 1f;

                  } else {

                      acaoLonge_v = false;
                  }

              } else {

                  acaoLonge_v = false;
              }

          }else{

          attacking_v = true;

          an_v.Play("antiAtack");

          checkGrounded_v = false;

          corre_v = false;

          numWait_v = 3;

          acaoPerto_v = false;

          acaoLonge_v = false;
          }

          endBlockSmash_f();

      }

          yield return new WaitForSeconds(numWait_v);

          acaoLonge_v = false;
    }

    /// <summary>
    /// Near action for ia6_v: a 1–10 roll of 5 or more plays "antiSoco" with a 1 s wait, lower
    /// rolls start a 5 s block; afterwards any block ends with "endBlock". Nothing starts while
    /// "endBlock" plays.
    /// </summary>
    private IEnumerator acaoPerto_f() {

            acaoPerto_v = true;

            if (gravidade_s.grounded_v) {

              acaoLonge_v = false;

              parado_v = false;

              levaDano_v = false;

              attacking_v = false;

              int rNum = Random.Range(1,11);

              if (!an_v.GetCurrentAnimatorStateInfo(0).IsName("endBlock")) {

                      if (rNum >= 5) {

                          corre_v = false;

                          an_v.Play("antiSoco");

                          numWait_v = 1f;
                      } else {

                          corre_v = false;

                          bloking_v = true;

                          an_v.Play("startBlock");

                          numWait_v = 5f;
                      }
                  }
              }

              yield return new WaitForSeconds(numWait_v);

              acaoPerto_v = false;

              if (bloking_v) {

                  if (an_v.GetCurrentAnimatorStateInfo(0).IsName("block")) {

                        an_v.Play("endBlock");
                   }

                   bloking_v = false;
              }

              endBlockSmash_f();
    }

    /// <summary>
    /// 0.35 s after a smash, a body that is not dead, down or getting up raises its smash block for
    /// 5 s.
    /// </summary>
    private IEnumerator blockSmash_f() {

        yield return new WaitForSeconds(0.35f);

                    if (!morre_v && !caidoMorto_v && !caiNoAr_v && !levantando_v) { 

                            corre_v = false;

                            bloking_v = true;

                            blockSmashObj_v.SetActive(true); 

                            an_v.Play("startBlockSmash");

                            numWait_v = 5;

                            yield return new WaitForSeconds(5);

                            endBlockSmash_f();

                    }
    }

    /// <summary>
    /// Ends the smash block: plays "endBlock" if the block state is showing, hides the block object
    /// and stops a pending blockSmash_f.
    /// </summary>
    private void endBlockSmash_f() {

            if (!blockSmashObj_v) {

                    return;
            }

            if (an_v.GetCurrentAnimatorStateInfo(0).IsName("blockSmash")) {

                    an_v.Play("endBlock");
            }

            bloking_v = false;

            blockSmashObj_v.SetActive(false);

            StopCoroutine("blockSmash_f");
    }

    /// <summary>
    /// Applies a forward push along the body's facing, scaled by 0.018 like addForceDead_f.
    /// </summary>
    public void investidaSocoEvent_f(float force) {

            rg_v.AddForce(transform.right * force * inverteThis * 0.018f);
    }

    public void noBlockEvent_f() {

            if (breakBlock_v) {

                    return;
            }

              bloking_v = false;
    }


    /// <summary>
    /// Gives the ia5_v body 4 s of following before it explodes.
    /// </summary>
    private IEnumerator countTimeExplosionIA5_f() {

            yield return new WaitForSeconds(4.0f);

            explodeEvent_f();
    }

    /// <summary>
    /// Toggles collisions between this collider and the player's; it does nothing while the
    /// player's Rigidbody is kinematic.
    /// </summary>
    private void setIgnoreCollisionPlayer_f(bool evt) {

            if (GetComponent<CapsuleCollider>() && player_v.gameObject && collider && !player_v.rigidbody.isKinematic) {

                Physics.IgnoreCollision(collider, player_v.collider, evt);
            }
    }

    /// <summary>
    /// Dispatches the run push by variant. ia3_v and ia4_v move only while their "run" state plays,
    /// and nothing moves while the tumor still exists.
    /// </summary>
    private void corre_f() {

            if (ia3_v) {

            	if (!an_v.GetCurrentAnimatorStateInfo(0).IsName("run")) {

            		return;
            	}
            }


            if (ia4_v) {

                if (!an_v.GetCurrentAnimatorStateInfo(0).IsName("run")) {

                        return;
                }
            }

            if (tumor_v.gameObject != null) {

                return;
            }

            if (ia1_v) {

                  correIA1_f();
            }

            if(ia3_v) {

                correIA1_f();
            }

            if (ia4_v) {

                  correIA4_f();
            }

            if (ia5_v) {

                    correIA5_f();
            }

            if (ia6_v && !acaoPerto_v && !bloking_v) {

                    correIA5_f();
            }

            if (ia8_v && !cicleAnimation_v) {

                    correIA5_f();
            }
    }

    /// <summary>
    /// Pushes toward direcao_v while running, or while the attack speed is in use, except during a
    /// neutral attack; the force is scaled by the frame-rate factor.
    /// </summary>
    private void correIA1_f() {

            if (escolhendoPosicao_v) {

                    return;
            }

            if (corre_v || vel_v == velAtack_v) {

                  if (!neutroAttack_v) {

                      if (direcao_v == "di") {

                              rg_v.AddForce(transform.right * vel_v * proporcaoTimeCorre_f() * Time.deltaTime);

                              updateDirecao_f();
                      } else {

                              rg_v.AddForce(-transform.right * vel_v * proporcaoTimeCorre_f() * Time.deltaTime);

                              updateDirecao_f();
                      }

                  }
            }
    }

    /// <summary>
    /// Pushes toward direcao_v every call, without checking corre_v or the frame-rate factor.
    /// </summary>
    private void correIA4_f() {

            if (escolhendoPosicao_v) {

                    return;
            }

              if (direcao_v == "di") {

                      rg_v.AddForce(transform.right * vel_v * Time.deltaTime);

                      updateDirecao_f();
              } else {

                      rg_v.AddForce(-transform.right * vel_v * Time.deltaTime);

                      updateDirecao_f();
              }
    }

    private void correIA5_f() {

            if (escolhendoPosicao_v) {

                    return;
            }

            if (!corre_v) {

                return;
            }

                  if (direcao_v == "di") {

                          rg_v.AddForce(transform.right * vel_v * proporcaoTimeCorre_f() * Time.deltaTime);

                          updateDirecao_f();
                  } else {

                          rg_v.AddForce(-transform.right * vel_v * proporcaoTimeCorre_f() * Time.deltaTime);

                          updateDirecao_f();
                  }
    }

    /// <summary>
    /// Restores the default antiattack state for ia7_v and clears the displacement and
    /// landing-check flags.
    /// </summary>
    public void recoveryAntiAttackEvent() {

            if (!ia7_v) {

                    return;
            }

            anNameAntiAttackIA2_v = anNameAntiAttackIA2Default_v;

            permiteDeslocamento_v = false;

            checkGrounded_v = false;
    }


    /// <summary>
    /// AI for ia2_v and ia7_v. ia7_v with attackType_v 0 runs a ground attack toward the detected
    /// side with IA_f's movement. Otherwise a grounded body is put into attacking, and when the
    /// jump-attack state plays it jumps (force 630 up, 216 sideways) with its attack collider on;
    /// the landing is taken only after blockJumpIA2_v's 0.2 s.
    /// </summary>
    private void IA2_f() {

            if (caiNoAr_v) {

                return;
            }

            if (lapadaRigthSemMorrer_v) {

                  return;
            }

            if (levaDano_v) {

                  return;
            }

            if (levaDanoStrong_v) {

                  return;
            }

            if (caidoMorto_v) {

                  return;
            }

            if (escolhendoPosicao_v) {

                  return;
            }

            if (attacking_v && !gravidade_s.grounded_v) {

                return;
            }

            if (tumor_v) {
                return;
            }

            // Runs only until the body enters the antiattack state; the push uses inverteThis, so
            // it follows the chosen facing.
            if (ia7_v && attackType_v == 0) {

                      if (!an_v.GetCurrentAnimatorStateInfo(0).IsName(anNameAntiAttackIA2_v)) {

                              if (!attacking_v) {

                                  if (directionDettect_v == 0) {

                                      sorteiDirecao_f();
                                  } else {

                                      mudaDirecao_f(directionDettect_v);
                                  }

                                  attacking_v = true;

                                  if (startAttackPoint_v) {

                                              Destroy(startAttackPoint_v);
                                  }
                              }

                              IA_f();

                              if (!morre_v) {

                                      rg_v.AddForce(transform.right * vel_v * inverteThis * Time.deltaTime);        
                              }

                              return;
                      }
            }

            if (gravidade_s.grounded_v && !levaDano_v && !inativado_v) {
                    
                        if (ia7_v) {
                    
                              if (!attacking_v) {

                                    if (startAttackPoint_v) {

                                            Destroy(startAttackPoint_v);
                                    }

                                    if (directionDettect_v == 0) {

                                      sorteiDirecao_f();
                                    } else {

                                      mudaDirecao_f(directionDettect_v);
                                    }

                                  attacking_v = true;

                                  playAnimationGR_f(animNameViraEs_v);
                            }
                        } else {

                              attacking_v = true;    

                        }
            }

            if (!blockJumpIA2_v) {

                if (an_v.GetCurrentAnimatorStateInfo(0).IsName(anNamejumpAttackIA2_v) && !jumpIA2_v && !levaDano_v && !morre_v) {

                    recoveringAttackAirSpazzy_v = false;

                    jumpIA2_v = true;

                    setGravityAir_f(2);

                    gravidade_s.velGGrounded = 2;

                    rg_v.AddForce(transform.up * 630f);

                    colliderAttack_v[0].collider.enabled = true;

                    if (direcao_v == "di") {

                            rg_v.AddForce(transform.right * 216);
                    } else {

                            rg_v.AddForce(-transform.right * 216);
                    }

                    playAnimationGR_f(animNameViraEs_v);

                    StopCoroutine("timeJumpBlockGroundIA2_f");

                    StartCoroutine("timeJumpBlockGroundIA2_f");

                    setIgnoreCollisionPlayer_f(true);

                    levaDano_v = false;

                    gr_v.transform.localScale = defaultGrScale_v;
                }

                // Landing from the jump attack: the attack ends, the collider goes off, player
                // collisions return and the facing turn plays.
                if (an_v.GetCurrentAnimatorStateInfo(0).IsName(anNamejumpAttackIA2_v) 
                  && gravidade_s.groundedPlaneta_v && jumpIA2_v && !blockJumpIA2_v) {

                    recoveringAttackAirSpazzy_v = false;

                    attacking_v = false;

                    jumpIA2_v = false;

                    colliderAttack_v[0].collider.enabled = false;

                    setIgnoreCollisionPlayer_f(false);

                    if (direcao_v == "di") {

                             playAnimationGR_f(animNameViraDi_v);

                    } else {

                            playAnimationGR_f(animNameViraEs_v);
                    } 
                }

            }

           parado_f();
    }

    /// <summary>
    /// Aborts an attack: no jump, collider off and player collisions back on.
    /// </summary>
    private void cancelAttack_f() {

        jumpIA2_v = false;

        attacking_v = false;

        setIgnoreCollisionPlayer_f(false);

        colliderAttack_v[0].collider.enabled = false;
    }

    private IEnumerator timeJumpBlockGroundIA2_f() {

        blockJumpIA2_v = true;

        yield return new WaitForSeconds(0.2f);

        blockJumpIA2_v = false;
    }

    /// <summary>
    /// Turns each attack component and its collider on or off, reactivating inactive objects first;
    /// destroyed entries are skipped.
    /// </summary>
    private void changeCollidersAtacksEnable_f(bool evt) {

            for (int i = 0; i < colliderAttack_v.Length; i++) {

                    if (colliderAttack_v[i]) {

                            if (!colliderAttack_v[i].gameObject.active) {

                                    colliderAttack_v[i].gameObject.active = true;
                            }

                            colliderAttack_v[i].enabled = evt;
                            colliderAttack_v[i].collider.enabled = evt;
                    }
            }
    }

    /// <summary>
    /// Like changeCollidersAtacksEnable_f but leaves the colliders alone and switches only the
    /// components.
    /// </summary>
    private void changeActiveAtacksEnable_f(bool evt) {

            for (int i = 0; i < colliderAttack_v.Length; i++) {

                    if (colliderAttack_v[i]) {

                            if (!colliderAttack_v[i].gameObject.active) {

                                    colliderAttack_v[i].gameObject.active = true;
                            }

                            colliderAttack_v[i].enabled = evt;
                    }
            }
    }

    private IEnumerator blockJump_f(float evt) {

        blockJump_v = true;

        yield return new WaitForSeconds(evt);

        blockJump_v = false;
    }

    public void endLevadanoStrongEvent() {

            levaDanoStrong_v = false;
    }

    /// <summary>
    /// ia3_v AI. Attack colliders are on only while running (or landed, for the spike shell) when
    /// the player is on the ground, on whenever the player is airborne, and off while turned over.
    /// The spike shell lands when grounded and free, or lies turned over after an air hit; the
    /// plain variant runs only in its "run" state.
    /// </summary>
    private void IA3_f() {
    
            if (!comport2SpikeShell_v) {

                parado_f();
            }

            if (escolhendoPosicao_v) {

                  return;
            }

            if (PC_s && PC_s.grounded_v && !viradoIA3_v) {

                if (!comport2SpikeShell_v) {

                  if (!corre_v) {

                      changeCollidersAtacksEnable_f(false);
                  } else {

                      changeCollidersAtacksEnable_f(true);
                  }

                } else {

                  if (!lading_v) {

                          changeCollidersAtacksEnable_f(false);
                  } else {

                          changeCollidersAtacksEnable_f(true);
                  }
                }
            }

            if (getGrounded_f()) {

                    gravidade_s.velGAir = 12;
            }


            if (PC_s && !PC_s.grounded_v && !viradoIA3_v) {

                  changeCollidersAtacksEnable_f(true);
            }

            if (viradoIA3_v) {

                  changeCollidersAtacksEnable_f(false);
            }

            if (comport2SpikeShell_v) {

                  if (!morre_v && !viradoIA3_v) {

                          if (gravidade_s.grounded_v && !blockJump_v && !lading_v) {

                                  if (!caiNoAr_v) {

                                          lading_f(true);
                                  } else {

                                          an_v.Play("virado");

                                          StartCoroutine("levanta_f", secondTimeFall_v);
                                  }
                          }

                          // Written as a condition needing jumping_v both true and false, so this
                          // line never changes jumping_v.
                          if (gravidade_s.grounded_v && jumping_v && !blockJump_v && lading_v && !jumping_v) {

                                  jumping_v = false;
                          }

                          direcao_f();

                          return;
                  }
            }

            direcao_f();

            if (!an_v.GetCurrentAnimatorStateInfo(0).IsName("run")) {

                return;
            }

            corre_f();
    }

    /// <summary>
    /// Landing of the spike shell: the collider box grows to 1×1×1, "land" plays, a double
    /// shockwave appears once the tumor is gone (when asked), the capsule crouches and the next
    /// jump is queued 1 s later.
    /// </summary>
    private void lading_f(bool effectAttack) {

            colliderAttack_v[0].GetComponent<BoxCollider>().size = new Vector3(1,1,1);

            an_v.Play("land");

            if (!tumor_v && effectAttack) {

                StartCoroutine(addDoubleOndasSpikeShell_f());
            }

            lading_v = true;

            blockJump_v = true;

            StopCoroutine("jumpIA3_f");

            StartCoroutine("jumpIA3_f");
            
            GetComponent<CapsuleCollider>().center = centerDownCollider_v;

            GetComponent<CapsuleCollider>().height = heightDownCollider_v;

            endDanoEvent_f();

            setGravityAir_f(12);

            atacadoNoAr_v = false;
    }

    private IEnumerator addDoubleOndasSpikeShell_f() {

            yield return new WaitForSeconds(0.01f);

            Instantiate(doubleAttackSpikeShell_v, transform.position, transform.rotation);
    }

    private IEnumerator jumpIA3_f() {

      yield return new WaitForSeconds(1f);

          executeJumpIA3_f();
    }

    /// <summary>
    /// Jump of the spike shell: the collider box shrinks, the capsule stands, an upward force of
    /// 80000 (1440 after the 0.018 factor) is applied, and a new landing is blocked for 0.5 s.
    /// levaDanoStrong_v makes Update treat the touchdown like a strong fall.
    /// </summary>
    private void executeJumpIA3_f() {

        if (!viradoIA3_v && !morre_v) {

            if (colliderAttack_v[0]) {

                            colliderAttack_v[0].GetComponent<BoxCollider>().size = new Vector3(0.5f,0.5f,1);
            }

            endDanoEvent_f();

            setGravityAir_f(12);

            atacadoNoAr_v = false;

            jumping_v = true;

            lading_v = false;

            endDanoEvent_f();

            setGravityAir_f(12);

            levaDanoStrong_v = true;

            addForceDead_f(transform.up,80000);

            an_v.Play("jump");
            
            GetComponent<CapsuleCollider>().center = centerCollider_v;

            GetComponent<CapsuleCollider>().height = heightCollider_v;

            StartCoroutine(blockJump_f(0.5f));
        }
    }

    /// <summary>
    /// Scales run force by frame rate. fps is 1 / smoothDeltaTime truncated to int and mapped from
    /// 5..60 onto 0.5..1; at 60 fps or more the factor is 1. At 0.01 s the fps is 100, so the
    /// result is 1.
    /// </summary>
    private float proporcaoTimeCorre_f() {

            float proporcao_v = 1;

            int fps_v = (int)(1.0f / Time.smoothDeltaTime);

            proporcao_v = proporcao.getProporcao_f(fps_v, 5, 60, 0.5f, 1);

            if (fps_v >= 60) {

                    proporcao_v = 1;
            }

            return proporcao_v;
    }

    /// <summary>
    /// Pushes toward direcao_v while the tumor exists but is hidden, that is during the delay in
    /// addTumor_f.
    /// </summary>
    private void escolhendoPosicao_f() {

            if (tumor_v && !tumor_v.gameObject.active) {

                  if (direcao_v == "di") {

                        rg_v.AddForce(transform.right * velEscolhendoPosicao_v * Time.deltaTime);
                  } else {

                        rg_v.AddForce(-transform.right * velEscolhendoPosicao_v * Time.deltaTime);
                  }
            }
    }

    /// <summary>
    /// Get-up after a fall. It plays the impact sound, waits time seconds, resets z to 0, and
    /// applies a variant push (80000 sideways for variants outside ia3_v, ia4_v, ia6_v and ia8_v;
    /// 70000 away from the facing for ia4_v). ia7_v resets every flag and attacks at once. Plain
    /// ia3_v stands up at once; the spike shell stays turned over 4.5 s more before "desvira", then
    /// lands again.
    /// </summary>
    private IEnumerator levanta_f(float time) {

            levantando_v = true;

            if (ia3_v) {

                    viradoIA3_v = true;

                    rg_v.velocity = Vector3.zero;
            }

            Vector3 psa = transform.position;

            psa.z = Camera.main.transform.position.z;

            addAudio.add_f(player_v.GetComponent<player>().getAudioImpactA_f(), psa);

            atacadoNoAr_v = false;

            yield return new WaitForSeconds(time);

            // The fall may have moved the body off z 0, so it is put back on the play plane.
            transform.position = new Vector3(transform.position.x, transform.position.y, 0);

            caidoMorto_v = false;

            parado_v = true;

            if (!ia3_v && !ia4_v && !ia6_v && !ia8_v) {

                    addForceDead_f(transform.right, 80000);
            }

            if (ia4_v) {

                    if(direcao_v == "di") {

                        addForceDead_f(-transform.right, 70000);

                    } else {

                        addForceDead_f(transform.right, 70000);
                    }
            }

            if (ia7_v) {

                    StartCoroutine("blockTrigger_f", 0.5f);

                    anNameAntiAttackIA2_v = anNameAntiAttackIA2FastIa7_v;
                      
                    recoveringAttackAirSpazzy_v = false;

                    levantando_v = false;

                    levaDano_v = false;
                                      
                    levaDanoStrong_v = false;

                    caidoMorto_v = false;

                    lapadaRigthSemMorrer_v = false;

                    attacking_v = false;

                    caiNoAr_v = false;

                    attacking_v = false;

                    attackType_v = 1;

                    defaultPosicaoCollider_f();

                    rg_v.velocity = Vector3.zero;

                    gravidade_s.velGAirR = 12;

                    gravidade_s.velGAir = 12;

                    an_v.Play("atack");

                    StopCoroutine("levanta_f");
            }

            yield return new WaitForSeconds(0.001f);

            defaultPosicaoCollider_f();

            if (an_v.GetCurrentAnimatorStateInfo(0).IsName(anNameGroundedFallMorto_v)) {

                    an_v.Play(anNameGetUpFall_v);
            }

            levaDano_v = false;

            if (ia3_v && !comport2SpikeShell_v) {

                    viradoIA3_v = false;

                    StopCoroutine("stopCorreIA3_f");

                    StopCoroutine("startCorreIA3_f");
            }

            caiNoAr_v = false;

            jumpAtackIA6_v = false;

            if (viradoIA3_v) {

                    yield return new WaitForSeconds(4.5f);

                    an_v.Play("desvira");
            }

            yield return new WaitForSeconds(timegetUpSecure_v);

            levantando_v = false;

            if (comport2SpikeShell_v) {

                    yield return new WaitForSeconds(0.2f);

                    viradoIA3_v = false;

                    lading_f(false);
            }
    }

    /// <summary>
    /// Animation picker, run last in Update. It returns in any state that owns the animation (spike
    /// shell, getting up, falling, guard break, removal, death, delay, blocking, slam). Then it
    /// starts the neutral attack once, plays the idle, runs the cut effect during "atack", keeps
    /// the attack state and push flag, and plays the run.
    /// </summary>
    private void algoritimoAnimacao_f() {

            if (comport2SpikeShell_v) {

                  return;
            }

            if (levantando_v) {

                  return;
            }

            if (caiNoAr_v) {

                  return;
            }

            if (breakBlock_v) {

                    return;
            }

            if (inativado_v) {

                  return;
            }

            if (morre_v) {

                  return;
            }

            if (!an_v.enabled) {

                  return;
            }

            if (escolhendoPosicao_v) {

                  return;
            }

            if (an_v.GetCurrentAnimatorStateInfo(0).IsName("endBlock")) {

                  return;
            }

            if (arremessadoAoSolo_v) {

                  return;
            }

            if (bloking_v) {

                  return;
            }

            if (ia8_v && cicleAnimation_v) {

                    return;
            }
    

            
            if(!startNeutro_v && neutroAttack_v) {

                if (!an_v.GetCurrentAnimatorStateInfo(0).IsName(anNamejumpAttackIA2_v) && 
                     !levaDano_v && !levaDanoStrong_v && !jumpAtackIA6_v && 
                     !an_v.GetCurrentAnimatorStateInfo(0).IsName(anNameLapadaStrongSemMorrer_v)
                     && !morre_v && !an_v.GetCurrentAnimatorStateInfo(0).IsName(anNameMorreLapadaStrong_v)) {

                        startNeutro_v = true;

                        an_v.Play(anNameAntiAttackIA2_v);

                        return;
                }
            }

            // Idle: ia3_v stands up with "levanta" and its standing capsule; other variants play
            // anNameStand_v unless getting up, after a jump attack or in the air.
            if (parado_v) {

                    if (ia3_v) {

                              if (!an_v.GetCurrentAnimatorStateInfo(0).IsName("stand") && 
                                    !an_v.GetCurrentAnimatorStateInfo(0).IsName(anNameGetUpFall_v)) {

                                      an_v.Play("levanta");

                                      GetComponent<CapsuleCollider>().center = centerCollider_v;

                                      GetComponent<CapsuleCollider>().height = heightCollider_v;
                              }
                    } else {

                          if (!levaDano_v) {

                              if (!an_v.GetCurrentAnimatorStateInfo(0).IsName(anNameGetUpFall_v) && 
                                !an_v.GetCurrentAnimatorStateInfo(0).IsName("amorteceAtack") && !jumpAtackIA6_v 
                                && gravidade_s.grounded_v) {

                                    an_v.Play(anNameStand_v);

                                    permiteDeslocamento_v = false;
                              }
                          }
                    }
             }

            if (an_v.GetCurrentAnimatorStateInfo(0).IsName("atack")) {

                    an_s.addEffectCorte();

            } else {

                    an_s.removeEffectCorte();
            }

            // While attacking, the attack state is kept: "antiAtack" for most variants, and for
            // ia2_v its antiattack state replayed every call, which also arms checkTypeAttack_v.
            if (attacking_v) {

              if (!an_v.GetCurrentAnimatorStateInfo(0).IsName(anNamejumpAttackIA2_v)) {

                  if (!ia2_v) {

                          if (!an_v.GetCurrentAnimatorStateInfo(0).IsName("antiAtack")) {

                                  an_v.Play("antiAtack");
                          }
                  } else {

                          an_v.Play(anNameAntiAttackIA2_v);

                          checkTypeAttack_v = true;
                  }

                  if (noPush_s) {

                          if (ia1_v || ia2_v) {
                          if (!escolhendoPosicao_v) {

                                noPush_s.enabled = true;
                             }
                          }
                  }

                  return;

              }
            }

            if (noPush_s) {

                  if (ia2_v) {

                          noPush_s.enabled = false;
                  }

                  if (parado_v || neutroAttack_v) {

                          if (ia1_v) {

                                  noPush_s.enabled = true;
                          }
                  } else {

                          if (ia1_v) {

                                  noPush_s.enabled = false;
                          }
                  }
            }

            if (attacking_v) {

                    return;
            }

            if (inativado_v) {

                  return;
            }

            if (levaDano_v) {

                  return;
            }

            if (levaDanoStrong_v) {

                  return;
            }

            if (jumpAtackIA6_v) {

                  return;
            }

            if (caiNoAr_v) {

                  return;
            }

            if (!gravidade_s.grounded_v) {

                  return;
            }

            // Running: ia3_v crouches with "abaixa" until its "run" state plays; others play
            // "run".
            if(corre_v) {


                   if (ia3_v) {

                            if (!an_v.GetCurrentAnimatorStateInfo(0).IsName("run")) {

                                    an_v.Play("abaixa");

                                    GetComponent<CapsuleCollider>().center = centerDownCollider_v;

                                    GetComponent<CapsuleCollider>().height = heightDownCollider_v;
                            }
                    } else {

                            an_v.Play("run");

                            permiteDeslocamento_v = false;
                    }
            }
    }

    /// <summary>
    /// Arms the landing checks in Update 0.1 s after a launch.
    /// </summary>
    private IEnumerator checkGroundedPosDead_f() {

        yield return new WaitForSeconds(0.1f);

        checkGrounded_v = true;
    }

    /// <summary>
    /// Ends a hit reaction and restores normal air gravity.
    /// </summary>
    public void endDanoEvent_f() {

        levaDano_v = false;

    	normalGravity_f();
    }

    public string getDirecao_f() {

      return direcao_v;
    }

    public void setAtacking_f(bool evt) {

      attacking_v = evt;
    }

    /// <summary>
    /// Replays an animation clip on gr_v from the start. "poing" is skipped while either turn clip
    /// plays, so a turn is not cut off.
    /// </summary>
    public void playAnimationGR_f(string an) {

            if (an == "poing") {

                    if (gr_v.animation.IsPlaying(animNameViraDi_v) || gr_v.animation.IsPlaying(animNameViraEs_v)) {

                            return;
                    }
            }

            gr_v.animation.Stop();

            gr_v.animation.Play(an);
    }

    public void normalGravity_f() {

            gravidade_s.velGAir = gravidade_s.velGAirR;
    }

    public void setGravityAir_f(float evt) {

           gravidade_s.velGAir = evt;
    }

    /// <summary>
    /// Sets the ia5_v follow target once the tumor is gone and the delay has ended; the first
    /// target also starts the flashing warning 1.2 s later.
    /// </summary>
    public void detectedD_f(Transform evt) {

            if (tumor_v.gameObject != null) {

                  return;
            }

            if (inativado_v) {

                  return;
            }

            if (escolhendoPosicao_v) {

                  return;
            }

            if(!targetSegueIA5_v) {

                StartCoroutine(piscaIA5_f());
            }

            targetSegueIA5_v = evt;
    }

    /// <summary>
    /// Adds a flash to geoMetria_v, if none is present, and plays the scale clip on ps_v.
    /// </summary>
    private IEnumerator piscaIA5_f() {

        yield return new WaitForSeconds(1.2f);

        if (!geoMetria_v.GetComponent<piscaColorInstantaneo>()) {

                geoMetria_v.AddComponent<piscaColorInstantaneo>().config_f(new Vector3(100, 0, 0), 13, 0, 3, 2);

                ps_v.animation.Play("enemieBombScaleAnimTime");
        }
    }

    /// <summary>
    /// Jump attack: gravity 8, forces of 79000 up and 30000 along the facing (1422 and 540 after
    /// the 0.018 factor), the collider a trigger for 0.5 s, and the landing check armed after 0.1 s
    /// so Update can play the landing.
    /// </summary>
    public void jumpAttackEvent_f() {

                rg_v.velocity = Vector3.zero;

                setGravityAir_f(8);

                gravidade_s.velGGrounded = 8;

                levaDanoStrong_v = false;

                jumpAtackIA6_v = true;

                attacking_v = false;

                corre_v = false;

                caidoMorto_v = false;

                addForceDead_f(transform.up, 79000);

                addForceDead_f(transform.right, 30000 * inverteThis);

                StartCoroutine("checkGroundedPosDead_f");

                StopCoroutine("triggerStrongForce_f");

                StartCoroutine("triggerStrongForce_f", 0.5f);
    }

    /// <summary>
    /// Jump attack for the other body type: same state changes, but a direct upward force of 1500
    /// with no sideways push.
    /// </summary>
    public void jumpAttackBrutyEvent_f() {

            rg_v.velocity = Vector3.zero;

            setGravityAir_f(8);

            gravidade_s.velGGrounded = 8;

            levaDanoStrong_v = false;

            jumpAtackIA6_v = true;

            attacking_v = false;

            corre_v = false;

            caidoMorto_v = false;
            
            rg_v.AddForce(transform.up * 1500);

            StartCoroutine("checkGroundedPosDead_f");

            StopCoroutine("triggerStrongForce_f");

            StartCoroutine("triggerStrongForce_f", 0.5f);
    }

    public void permiteDeslocamentoOnEvent_f() {

            permiteDeslocamento_v = true;
    }

    public void permiteDeslocamentoOffEvent_f() {

        permiteDeslocamento_v = false;
    }

    /// <summary>
    /// Writes the given value straight into the y component of ps_v's local rotation quaternion;
    /// perdeLife_f uses 0 for ia6_v.
    /// </summary>
    public void changeRotationPsY_f(float evt) {

            Quaternion rotation = ps_v.localRotation;

            rotation.y = evt;

            ps_v.localRotation = rotation;
    }

    /// <summary>
    /// Cuts air gravity to 30% of the default, except for ia7_v.
    /// </summary>
    public void backDanoStrongEvent_f() {
    
            if (!ia7_v) {

                gameObject.GetComponent<gravidade>().velGAir = gameObject.GetComponent<gravidade>().velGAirR*0.3f;
            }
    }

    /// <summary>
    /// Air recovery for ia7_v: all fall flags are cleared, the body is frozen kinematic with zero
    /// gravity, turned toward the detected side or a random one, and "antiAtackIA3RecoverAir"
    /// plays; 0.2 s later recoverAirSpazzyNumerator_f releases it.
    /// </summary>
    public void spazzyAirRecupereEvent_f() {

            if (startAttackPoint_v) {

                    Destroy(startAttackPoint_v);
            }

            if (ia7_v) {

                    caiNoAr_v = false;

                    lapadaRigthSemMorrer_v = false;

                    levaDanoStrong_v = false;

                    caidoMorto_v = false;

                    attacking_v = false;

                    lapadaRigthSemMorrer_v = false;

                    jumpIA2_v = true;

                    jumpAtackIA6_v = true;

                    rg_v.velocity = Vector3.zero;

                    gameObject.GetComponent<gravidade>().velGAir = 0f;

                    rg_v.isKinematic = true;

                    attackType_v = 0;

                    if (directionDettect_v == 0) {

                      sorteiDirecao_f();
                    } else {

                      mudaDirecao_f(directionDettect_v);
                    }

                    an_v.Play("antiAtackIA3RecoverAir");

                    StopCoroutine("recoverAirSpazzyNumerator_f");

                    StartCoroutine("recoverAirSpazzyNumerator_f");
            }

    }

    /// <summary>
    /// Releases the frozen body into an airborne attack: gravity 2, a force of 360 up (20000 ×
    /// 0.018) and 1.5 × vel_v × 0.018 along the facing, then attackType_v 1 so IA2_f skips the
    /// ground attack.
    /// </summary>
    private IEnumerator recoverAirSpazzyNumerator_f() {
    

            yield return new WaitForSeconds(0.2f);

            rg_v.isKinematic = false;

            IA_f();

            attacking_v = true;

            jumpAtackIA6_v = false;

            rg_v.velocity = Vector3.zero;

            gameObject.GetComponent<gravidade>().velGAir = 2f;

            rg_v.AddForce(transform.up * 20000 * 0.018f);

            rg_v.AddForce(transform.right * (vel_v*1.5f) * inverteThis * 0.018f);

            recoveringAttackAirSpazzy_v = true;

            playAnimationGR_f(animNameViraEs_v);

            if (startAttackPoint_v) {

                    Destroy(startAttackPoint_v.gameObject);
            }

            attackType_v = 1;
      
    }
}
