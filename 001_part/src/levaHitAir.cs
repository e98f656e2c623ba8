using UnityEngine;
using System.Collections;
using System.Collections.Generic;

// arquivo que realiza a leva o dano dos hits do enemie e dos misseis lançados pelo robo
// aciona o acertador da *mesma classe*
public class levaHitAir : MonoBehaviour
{
    public MonoBehaviour[] destroyScrOnDead_v;// scripts para serem destruidos
    public GameObject[] destroyObjOnDead_v;// objetos para serem destruidos

    public Animator an_v;// amnimador com os estados de animação
    public dropItem dropItem_s;
    public universalEnemieAir uniEnemieAir_s;// pega o ponto no mundo(network)
    public sorteiaPosicaoAirEnemie sorteiaPosicao_s;// este script (caso ele exista) sorteia a posisao dos enemies na entrada deles
    public bateNoTeto bateNoTetoPosMorto_s;

    // efeitos
    public GameObject[] hitEffect_v;
    public GameObject hitEffectStrong_v;
    public GameObject hitEffectSmash_v;
    public GameObject effectDeath_v;
    public GameObject centerPoint_v;
    public GameObject centerPoint2_v;
    public GameObject effectDeath2_v;
    public GameObject audioEnemieDead_v;
    public Transform targetRotation_v;// este é o objeto que sera rotacionado com os efeitos de hit, ele é "filho" do objeto que esta processando os hits
    public float forceStrongX_v = 40000;// força para demagem forte na direção X
    public float forceStrongY_v = 40000;// força para demagem forte na direção Y
    public int life_v;// numero de vida do enemie
    public int rotationAxis_v = 0;// eixo de rotação
    public float maxDistance_v;// distancia maxima da força
    public float jumpSmashKickInfluencePluss_v;
    public float forceDanoR;// força do dano
    public float timingLevaDano_v = .5f;// delay para verificar hit, importante para que o player tenha tempo de saltar para cima dos inimigos
    public float forceKickTerra_v;
    public string anNameHitSmash_v;// nome da animação de hit smash
    public string anNameHit_v;// nome da animação de hit


    achievments achievments_s;// script que verifica achievments do jogo
    mainGamePlay main_s;

    private GameObject player_v;// object do player, pego a partir do mesmo.
    private GameObject cameraSmash_v;// tremida da camera

    private Quaternion rotationDeath_v;// rotação para atual objeto no momento de sua morte
    private string anDano_v;
    private int inverte = 0;
    private float distanciaColliderHit_v;
    private float maxDis;// serve para fazer os calculos caso não tenha linha de tiro, o robo é afetado com mais intesidade
    private float distanceMove_v;

    private bool levaDano_v = false;// detectar quando leva dano, usado para stopar a coroutine caso chame esta novamente
    private bool blockTrigger = false;// bloqueia todo o trigger de ser afetado por qualquer outro que nao seja os misseis
    private bool morre_v = false;// caso morra excecuta o ultimo frame deste e explode
    private bool acionadoD = false;
    private bool habilitaExplode_v = false;
    private bool habilitaKickTerraExplode_v = false;
    private Transform planeta_v;
    public bool naoLevaSmash_v = false;// nao leva dano do smash
    private bool morreSmash_v = false;// morre pelo smash
    private bool morreHitHamer_v = false;
    private bool deadDown_v = false;
    private bool deadRigth_v = false;
    private bool counted_v = false;
    static Dictionary<string, int> kg;
    static Dictionary<string, int> kh;
    void Awake()
    {
        // The script starts disabled and is switched on by levaCounter_f, so the raycast and
        // trigger logic run only after a hit point forwards a collider; Start's lookups run here
        // too, since hits and deaths can come before the engine's Start.
        Start();
        enabled = false;// nao funciona no awake, coloquei para nao ocartar multiplas coroutines no clone
        StartCoroutine(watchDestroyAll_f());
    }

    // Coroutines keep running while the script is disabled, so this covers the destroy-all flag
    // before the first hit enables Update.
    private IEnumerator watchDestroyAll_f()
    {
        while (!mainData.getDestroyAllEnemies_f()) yield return null;
        if (!morre_v)
        {
            morre_v = true;
            explode_f();
        }
    }

    void Start()
    {
        planeta_v = GameObject.FindWithTag("planeta").transform;
        cameraSmash_v = GameObject.FindWithTag("smashCamera").gameObject;
        maxDis = 2;
        main_s = GameObject.FindWithTag("mainGamePlay").GetComponent<mainGamePlay>();
        achievments_s = main_s.GetComponent<achievments>();
    }

    public bool getLevaDano_f()
    {
        return levaDano_v;
    }
    void Update()
    {
        // The global destroy-all flag kills the enemy; while the script is disabled the coroutine
        // started in Awake does it instead. morre_v is set first so this branch runs
        // only once.
        if (mainData.getDestroyAllEnemies_f() && !morre_v)
        {
            morre_v = true;
            explode_f();
            return;
        }

        // machanica principal ta nos colliders
        // para habilitar este script via raycast habilite 'enabled' no inspetor

        if (!enabled) return;

        // checa se esta prestes a bater no player, smash instantaneo
        RaycastHit hit;
        // The ray is one unit long along the local up axis, so an instant smash needs the player,
        // or its smash hit collider, right above the enemy.
        if (Physics.Raycast(transform.position, transform.up, out hit, 1) && player_v != null)
        {
            // && binds tighter than ||, so this reads as (hit collider named as the smash) or
            // (player collider while the player is smashing); the null check covers only the first
            // half.
            if (hit.collider != null && hit.collider.tag == "hit" && hit.collider.name == damageValue.getNameSmash_f() || hit.collider.tag == "Player" && player_v.GetComponent<playerControll>().smash_v)
            {
                if (!naoLevaSmash_v)
                {
                    smashKick_f(hit.point);
                    // Renaming the hit collider to an empty string stops the next frame's raycast
                    // from matching the smash name again, so one smash lands only once.
                    hit.collider.name = string.Empty;// limpa o nome do colider para evitar multiplas excecuções do smash
                }
            }
        }
        // fim

        if (morre_v)
        {
            float velocityDown_v = .9f;
            // Damps the velocity by 10% each frame while dead; the z component is fed from the y
            // velocity, not from z.
            this.rigidbody.velocity = new Vector3(this.rigidbody.velocity.x * velocityDown_v, this.rigidbody.velocity.y * velocityDown_v, this.rigidbody.velocity.y * velocityDown_v);
            // Enemies dying downward tumble about the chosen axis at ten degrees per unit of
            // vertical speed each frame, so the spin slows as they settle.
            if (deadDown_v)
                switch (rotationAxis_v)
                {
                    case 0:
                        targetRotation_v.Rotate(this.rigidbody.velocity.y * 10, 0, 0);
                        break;
                    case 1:
                        targetRotation_v.Rotate(0, this.rigidbody.velocity.y * 10, 0);
                        break;
                    case 2:
                        targetRotation_v.Rotate(0, 0, this.rigidbody.velocity.y * 10);
                        break;
                }
            if (deadRigth_v)
            {
                rotationAxisRigth_f();
            }
            // The explosion checks wait 0.1 s after death (habilitaExplode_f) so the zero velocity
            // set at death does not count as already stopped; acionadoD makes the coroutine start
            // once, and smash deaths skip this because they use their own 0.4 s timer.
            if (!habilitaExplode_v && !acionadoD && !morreSmash_v)
            {
                acionadoD = true;
                StartCoroutine("habilitaExplode_f");
            }
            if (deadRigth_v && habilitaExplode_v)
            {
                float velX_v = transform.InverseTransformDirection(this.rigidbody.velocity).x;
                if (velX_v < 0) velX_v *= -1;
                // A sideways-dying enemy explodes once its local x speed, taken as an absolute
                // value, drops to 0.4 or below.
                if (velX_v <= .4f)
                {
                    explode_f();
                }
            }
			float velY_v = transform.InverseTransformDirection(this.rigidbody.velocity).y;
			if (velY_v < 0) velY_v *= -1;
            // A downward-dying enemy explodes only after hitting the ground
            // (habilitaKickTerraExplode_v, 0.3 s after contact) and once its local vertical speed
            // is 0.2 or less.
            if (deadDown_v && velY_v <= .2f && habilitaExplode_v && habilitaKickTerraExplode_v) { print("exploddeTera"); explode_f(); }
        }
    }
    // eixos para rotação
    private void rotationAxisRigth_f()
    {
        switch (rotationAxis_v)
        {
            case 0:
                targetRotation_v.Rotate(this.rigidbody.velocity.x * 10, 0, 0);
                break;
            case 1:
                targetRotation_v.Rotate(0, this.rigidbody.velocity.x * 10, 0);
                break;
            case 2:
                targetRotation_v.Rotate(0, 0, this.rigidbody.velocity.x * 10);
                break;
        }
    }
    // smash
    private void smashKick_f(Vector3 pointCollision)
    {
        // recebe dano
        perdeLife_f(damageValue.getNameSmash_f(), "none");

        uniEnemieAir_s.getMyPoint_f().rigidbody.velocity = Vector3.zero;
        addHitEffect_f(pointCollision, 0);
        // animação de hit
        if (anDano_v == anNameHitSmash_v)
        {
            anDano_v = anNameHitSmash_v + " 0";
        }
        else
        {
            anDano_v = anNameHitSmash_v;
        }
        an_v.Play(anDano_v);
        // fim animação de hit

        // efeitos de distancia e timing de hit
        distanceC1_f();
        // fim efeitos de distancia e timing de hit

        // efeitos de hit
        cameraSmash_v.animation.Play();
        // fim
        if (!naoLevaSmash_v) player_v.GetComponent<playerControll>().smashKick_f(jumpSmashKickInfluencePluss_v);

        // Restarting the coroutine resets the damage window, so each hit gives a full
        // timingLevaDano_v seconds during which ground contact kills.
        StopCoroutine("levaDano_f");
        StartCoroutine("levaDano_f");
        player_v.GetComponent<playerControll>().playerAcertaHit_f(damageValue.getNameSmash_f());
    }
    // fim do smash
    // leva dano
    IEnumerator levaDano_f()
    {
        levaDano_v = true;
        yield return new WaitForSeconds(timingLevaDano_v);
        levaDano_v = false;
    }
    // fim leva dano

    // colisions
    void OnCollisionEnter(Collision evt)
    {
        // Hitting the ground only kills while inside the damage window, so an ordinary landing
        // does no harm.
        if (evt.collider.tag == "planeta" && levaDano_v)
        {
            morre_f();
            addForceDead_f(transform.up, forceKickTerra_v);
            StartCoroutine(habilitaKickTerraExplode_f());
        }
    }

    IEnumerator habilitaKickTerraExplode_f()
    {
        yield return new WaitForSeconds(.3f);
        habilitaKickTerraExplode_v = true;
    }
    // hit chamado pelo ponto colider
    public void levaCounter_f(Collider evt)
    {
        enabled = true;
        OnTriggerEnter(evt);
    }

    public void OnTriggerEnter(Collider evt)
    {
        // No damage until the entry position roll, when that script exists, has finished.
        if (sorteiaPosicao_s && !sorteiaPosicao_s.getEntradaFeita_f()) return;

        if (!enabled) return;

        if (naoLevaSmash_v && evt.name == "smash") return;
        // caso ele esteja ativo na tela, quer dizer, leva dano!
        if (evt.collider.tag == "missel" || evt.collider.tag == "hit" || evt.collider.tag == "enemieDead" || evt.collider.tag == damageValue.getTagPerfectHit_f())
        if (this.tag == "enemie")
        {
            Vector3 pointEffect_v = evt.collider.ClosestPointOnBounds(transform.position);

            // checa direção para saber como o inimigo deve tomar dano
            inverte = 1;
			GameObject checkDonoPorta_v = null;
            // Colliders from dead enemies carry no owner, so the attacker from the last hit is
            // kept.
            if (evt.collider.tag != "enemieDead")
            {
                if (evt.GetComponent<dono>())
                {
                    checkDonoPorta_v = evt.GetComponent<dono>().getDono_f();
                }
                else if (evt.transform.parent != null && evt.transform.parent.transform.parent != null)
                {
                    // With no owner component, the object two levels up from the collider is taken
                    // as the attacker.
                    checkDonoPorta_v = evt.transform.parent.transform.parent.gameObject;
                }
                if (checkDonoPorta_v != null)
                {
                    player_v = checkDonoPorta_v.gameObject;// caso exista algum player setado ele é atualizado, caso contrario seta o 'checkDonoPorta_v' como player
                    if (checkDonoPorta_v.GetComponent<dono>() != null)
                    {
                        player_v = checkDonoPorta_v.GetComponent<dono>().getDono_f();// caso exista o 'dono_f()' ele substitui o 'player_v' por este caso contrario ele continua como esta
                    }
                }
            }
            
            if (player_v != null)
            {
                if (player_v.tag == "Player")
                {
                    if (player_v.GetComponent<playerControll>().direcao_v != "di") inverte = -1;
                }
                else
                {
                    print(player_v.name + " Foi detectado no lugar de Player");
                }
            }

            if (player_v && player_v.tag == "Player")
            {
                // This distance scales the push in addForce_f: the farther the player, the weaker
                // the push, and none beyond maxDistance_v.
                distanciaColliderHit_v = Vector3.Distance(uniEnemieAir_s.getMyPoint_f().transform.position, player_v.transform.position);
            }

            // nao leva dano caso ele ja esteja chamou esta função uma vez
            if (blockTrigger) return;
            // fim
            string nameHit_v = evt.collider.name;

            if (anDano_v == anNameHit_v)// se a anNameHit_v for igual a animação ele atribui '0' a a animação para realizar o blend na animação
            {
                anDano_v = anNameHit_v + " 0";
            }
            else
            {
                anDano_v = anNameHit_v;
            }

            // Base push distance for all hits; the strong hits below raise it to 0.8.
            distanceMove_v = 0.1f;

            // faz a checagem de qual property o inimigo levou dano
            switch (nameHit_v)
            {
                case "gp_a":// desarma e da hit bomba
                    addHitEffect_f(pointEffect_v, 0);
                    distanceC2_f();
                    break;

                case "gp_b":// hit simples mantendo contato
                    addHitEffect_f(pointEffect_v, 1);
                    distanceC1_f();
                    break;

                case "gp_c":// hit contante
                    addHitEffect_f(pointEffect_v, 0);
                    distanceC3_f();
                    break;

                case "gp_d":// hit forte
                    distanceMove_v = 0.8f;
                    addHitEffect_f(pointEffect_v, 2);
                    distanceC2_f();
                    cameraSmash_v.animation.Stop("smashCamera");
                    cameraSmash_v.animation.Play("smashCamera");
                    break;

                case "gp_e"://bate e recebe velocidade para frente
                    distanceMove_v = 0.8f;
                    cameraSmash_v.animation.Stop("smashCamera");
                    cameraSmash_v.animation.Play("smashCamera");
                    addHitEffect_f(pointEffect_v, 3);
                    distanceC2_f();
                    break;

                case "gp_e2"://bate e recebe velocidade para frente
                    distanceMove_v = 0.8f;
                    cameraSmash_v.animation.Stop("smashCamera");
                    cameraSmash_v.animation.Play("smashCamera");
                    addHitEffect_f(pointEffect_v, 3);
                    distanceC2_f();
                    break;

                case "gp_f":// hit duplo
                    // Random.Range on ints excludes the upper bound, so this picks effect 0 or 1.
                    int rdnum_v = UnityEngine.Random.Range(0, 2);
                    addHitEffect_f(pointEffect_v, rdnum_v);
                    distanceC2_f();
                    break;

                case "gp_f2":// hit forte
                    cameraSmash_v.animation.Stop("smashCamera");
                    cameraSmash_v.animation.Play("smashCamera");
                    addHitEffect_f(pointEffect_v, 0);
                    distanceC2_f();
                    break;

                case "ap_a":// desarma e da hit bomba
                    addHitEffect_f(pointEffect_v, 0);
                    distanceC2_f();
                    break;

                case "ap_b":// hit simples mantendo contato
                    addHitEffect_f(pointEffect_v, 1);
                    distanceC1_f();
                    break;

                case "ap_c":// hit contante
                    addHitEffect_f(pointEffect_v, 0);
                    distanceC3_f();
                    break;

                case "ap_d":// hit forte
                    distanceMove_v = 0.8f;
                    addHitEffect_f(pointEffect_v, 2);
                    distanceC2_f();
                    cameraSmash_v.animation.Stop("smashCamera");
                    cameraSmash_v.animation.Play("smashCamera");
                    rigidbody.AddForce(-uniEnemieAir_s.getMyPoint_f().transform.up * 40000 * Time.deltaTime);
                    break;

                case "ap_e"://bate e recebe velocidade para frente
                    distanceMove_v = 0.8f;
                    cameraSmash_v.animation.Stop("smashCamera");
                    cameraSmash_v.animation.Play("smashCamera");
                    addHitEffect_f(pointEffect_v, 3);
                    distanceC2_f();
                    rigidbody.AddForce(-uniEnemieAir_s.getMyPoint_f().transform.up * 50000 * Time.deltaTime);
                    break;

                case "ap_f":// hit duplo
                    int rdnum2_v = UnityEngine.Random.Range(0, 2);
                    addHitEffect_f(pointEffect_v, rdnum2_v);
                    distanceC2_f();
                    break;

                case "ap_f2":// hit forte
                    cameraSmash_v.animation.Stop("smashCamera");
                    cameraSmash_v.animation.Play("smashCamera");
                    addHitEffect_f(pointEffect_v, 0);
                    distanceC2_f();
                    // getDirectionNum_f sets the side of this push; player_v is used with no null
                    // check here.
                    addForce_f(-uniEnemieAir_s.getMyPoint_f().transform.right * player_v.GetComponent<playerControll>().getDirectionNum_f() * 40000);
                    addForce_f(uniEnemieAir_s.getMyPoint_f().transform.up * 20000);
                    break;

                case "hamerA_air":
                    cameraSmash_v.animation.Stop("smashCamera");
                    cameraSmash_v.animation.Play("smashCamera");
                    addHitEffect_f(pointEffect_v, 0);
                    addHitEffectStrong_f(transform.position, false);
                    distanceC4_f();
                    break;

                case "hamerB_air":
                    cameraSmash_v.animation.Stop("smashCamera");
                    cameraSmash_v.animation.Play("smashCamera");
                    addHitEffect_f(pointEffect_v, 0);
                    addHitEffectStrong_f(transform.position, false);
                    distanceC4_f();
                    break;

                case "hamerC_air":
                    cameraSmash_v.animation.Stop("smashCamera");
                    cameraSmash_v.animation.Play("smashCamera");
                    addHitEffect_f(pointEffect_v, 0);
                    addHitEffectStrong_f(transform.position, false);
                    distanceC4_f();
                    break;

                case "hamerA":
                    cameraSmash_v.animation.Stop("smashCamera");
                    cameraSmash_v.animation.Play("smashCamera");
                    addHitEffect_f(pointEffect_v, 0);
                    addHitEffectStrong_f(transform.position, false);
                    distanceC4_f();
                    addForce_f(uniEnemieAir_s.getMyPoint_f().transform.right * 1.5f * inverte);
                    break;

                case "hamerB":
                    cameraSmash_v.animation.Stop("smashCamera");
                    cameraSmash_v.animation.Play("smashCamera");
                    addHitEffect_f(pointEffect_v, 0);
                    addHitEffectStrong_f(transform.position, false);
                    distanceC4_f();
                    break;

                case "hamerC":
                    cameraSmash_v.animation.Stop("smashCamera");
                    cameraSmash_v.animation.Play("smashCamera");
                    addHitEffect_f(pointEffect_v, 0);
                    addHitEffectStrong_f(transform.position, false);
                    distanceC4_f();
                    break;

                 case "explosionHit":
                    cameraSmash_v.animation.Stop("smashCamera");
                    cameraSmash_v.animation.Play("smashCamera");
                    addHitEffect_f(pointEffect_v, 0);
                    addHitEffectStrong_f(transform.position, false);
                    distanceC4_f();
                    uniEnemieAir_s.getMyPoint_f().rigidbody.AddForce(uniEnemieAir_s.getMyPoint_f().transform.right * 150000 * inverte * Time.deltaTime);
                    break;
            }
            // fim

            // efeitos sem animação
            // tornado

            if (evt.name == damageValue.getNameTornado_f())// tornado
            {
                if (anDano_v == anNameHit_v)// se a anNameHit_v for igual a animação ele atribui '0' a a animação para realizar o blend na animação
                {
                    anDano_v = anNameHit_v + " 0";
                }
                else
                {
                    anDano_v = anNameHit_v;
                }

                // For a tornado the owner component on the tornado itself names the attacker.
                player_v = evt.GetComponent<dono>().getDono_f();
                addHitEffect_f(transform.position, 0);
            }

            if ((damageValue.compareNameList_f(evt.name, damageValue.getNameAsteroids_f())))
            {
                addHitEffect_f(pointEffect_v, 0);
                distanceC2_f();
            }

            if (evt.name == damageValue.getNameDrill_f() || evt.name == damageValue.getNameDashPunch_f())
            {
                cameraSmash_v.animation.Play();
                addHitEffect_f(pointEffect_v, 0);
                distanceC4_f();
            }

            // missel
            if (evt.tag == damageValue.getNameMissel_f())
            {
                cameraSmash_v.animation.Play();
                addHitEffect_f(pointEffect_v, 0);
                // Hitting a missile destroys the object it points to through apontGameObject; its
                // name suffix "Di" or "Es" sets the push direction.
                evt.gameObject.GetComponent<apontGameObject>().target_v.gameObject.GetComponent<destroy>().destroyObj();

                if (evt.name == damageValue.getNameMissel_f() + "Di")
                {
                    addDirectionForce_f(transform.right, 100000);
                }
                if (evt.name == damageValue.getNameMissel_f() + "Es")
                {
                    addDirectionForce_f(-transform.right, 100000);
                }
            }

            // fim

            if (evt.tag == damageValue.getTagPerfectHit_f())
            {
                addHitEffect_f(pointEffect_v, 0);
            }

            if (evt.name == damageValue.getNameStrongCharge_f())
            {
                addHitEffect_f(pointEffect_v, 0);
                uniEnemieAir_s.getMyPoint_f().rigidbody.velocity = Vector3.zero;
            }

            if (evt.name == damageValue.getNameStrong_f())
            {
                addHitEffect_f(pointEffect_v, 0);
                uniEnemieAir_s.getMyPoint_f().rigidbody.velocity = Vector3.zero;
                print("strong");
            }

            if (evt.name == damageValue.getNameSmashPluss_f() + "Es")
            {
                addHitEffect_f(pointEffect_v, 0);
                uniEnemieAir_s.getMyPoint_f().rigidbody.velocity = Vector3.zero;
                uniEnemieAir_s.getMyPoint_f().AddForce(-uniEnemieAir_s.getMyPoint_f().transform.right * 50000 * Time.deltaTime);
                uniEnemieAir_s.getMyPoint_f().AddForce(uniEnemieAir_s.getMyPoint_f().transform.up * 20000 * Time.deltaTime);
            }

            if (evt.name == damageValue.getNameSmashPluss_f() + "Di")
            {
                addHitEffect_f(pointEffect_v, 0);
                uniEnemieAir_s.getMyPoint_f().AddForce(uniEnemieAir_s.getMyPoint_f().transform.right * 50000 * Time.deltaTime);
                uniEnemieAir_s.getMyPoint_f().AddForce(uniEnemieAir_s.getMyPoint_f().transform.up * 20000 * Time.deltaTime);
            }

            StopCoroutine("levaDano_f");
            StartCoroutine("levaDano_f");

            if (player_v != null)
            {
                if (player_v.tag == "Player")
                {
                    player_v.GetComponent<playerControll>().playerAcertaHit_f(evt.name);
                }
                else 
                {
                    print(player_v.name + "Foi detectado no lugar de Player");
                }
            }
            // A plain "smash" trigger plays no animation here; the smash paths play their own.
            if (evt.name != "smash") an_v.Play(anDano_v);// toca a animação de hit do enemie , estado "estado_2" no animator do enemie
            float forceFrente_v = 1.5f;
            if (evt.name == damageValue.getNameDashPunch_f())
            {
                forceFrente_v = 4.5f;
            }
            addForce_f(uniEnemieAir_s.getMyPoint_f().transform.right * forceFrente_v * inverte);
        }

        // Any tagged collider takes life, not only the damage tags checked above, unless the enemy
        // is already dead.
        if (evt.tag != "Untagged" && !morre_v)
        {
            rigidbody.velocity = Vector3.zero;
            perdeLife_f(evt.name, evt.tag);
        }
    }

    // fim colisions

    // efeitos remotos, para slash acontecer mesmo estando morto

    public void levaSmash_f()
    {
        perdeLife_f(damageValue.getNameSmash_f(), "none");
        addHitEffect_f(transform.position, 0);
        if (anDano_v == anNameHitSmash_v)
        {
            anDano_v = anNameHitSmash_v + " 0";
        }
        else
        {
            anDano_v = anNameHitSmash_v;
        }

        cameraSmash_v.animation.Play("smashCamera");
        an_v.Play(anDano_v);
    }

    public void levaSmashPluss_f()
    {
        perdeLife_f(damageValue.getNameSmashPluss_f(), "none");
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

        // efeitos de distancia e timing de hit
        distanceC1_f();
        // fim efeitos de distancia e timing de hit

        // efeitos de hit
        cameraSmash_v.animation.Play();
        // fim
        if (!naoLevaSmash_v) player_v.GetComponent<playerControll>().smashKick_f(jumpSmashKickInfluencePluss_v);

        player_v.GetComponent<playerControll>().playerAcertaHit_f(damageValue.getNameSmashPluss_f());
    }
    // fim

    public void distanceC1_f()// distancia comum
    {
        // With maxDis at 2, this gives 1.6; C2 and C3 give 2, and C4 gives 4.
        maxDistance_v = maxDis * .8f;
    }

    public void distanceC2_f()// distancia maxima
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

    private void addForce_f(Vector3 evt)
    {
        if (player_v != null && player_v.GetComponent<playerControll>().direcao_v == "es" && uniEnemieAir_s.getDirection_f() == -1)
        {
            // When the player and enemy face the same way, the reach grows 5%, for example from 2
            // to 2.1.
            maxDistance_v = maxDistance_v * 1.05f;
        }
        if (player_v != null && player_v.GetComponent<playerControll>().direcao_v == "di" && uniEnemieAir_s.getDirection_f() == 1)
        {
            maxDistance_v = maxDistance_v * 1.05f;
        }

        // Past the reach there is no push. From 60% of the reach up to the reach the push is 30%:
        // with reach 2, a hit at 1.5 gets 0.3 of forceDanoR.
        if (distanciaColliderHit_v >= maxDistance_v) return;

        float force_f = forceDanoR;
        force_f = forceDanoR;
        // The first branch can never be taken, because the early return above already covers it.
        if (distanciaColliderHit_v >= maxDistance_v) force_f = 0;
        else if (distanciaColliderHit_v > maxDistance_v * .6f) force_f = forceDanoR * .3f;
        evt = evt * force_f;
        if (uniEnemieAir_s.getMyPoint_f()) uniEnemieAir_s.getMyPoint_f().rigidbody.AddForce(evt * Time.deltaTime);
    }

    // add effect hit
    public void addHitEffect_f(Vector3 tr, int hitNum)
    {
        // Effects are placed at z = -3 with up to 0.2 of random offset in x and y; hitNum must be
        // a valid index into hitEffect_v.
        tr.z = -3;
        tr.x += UnityEngine.Random.Range(-.2f, .2f);
        tr.y += UnityEngine.Random.Range(-.2f, .2f);
        GameObject hitEffectObj_v = Instantiate(hitEffect_v[hitNum], tr, hitEffect_v[hitNum].transform.rotation) as GameObject;
    }

    private void addDirectionForce_f(Vector3 evt, float force)
    {
        uniEnemieAir_s.getMyPoint_f().rigidbody.AddForce(evt * force * Time.deltaTime);
    }

    // add effec hit strong
    public void addHitEffectStrong_f(Vector3 position_v,bool up)
    {
        if (!player_v)
        {
            print("nao existe player");
            return;
        }
        GameObject hitEffectStrongObj_v = null;
        if (!up) hitEffectStrongObj_v = Instantiate(hitEffectStrong_v, position_v, player_v.transform.rotation) as GameObject;
        else hitEffectStrongObj_v = Instantiate(hitEffectSmash_v, position_v, player_v.transform.rotation) as GameObject;
        // The strong effect's child "an" is mirrored on x when the player is not facing "di".
        if (player_v.GetComponent<playerControll>().direcao_v != "di")
        {
            hitEffectStrongObj_v.transform.Find("an").transform.localScale = new Vector3(hitEffectStrongObj_v.transform.Find("an").transform.localScale.x * -1, hitEffectStrongObj_v.transform.Find("an").transform.localScale.y, 1);
        }
    }

    public void setPlayer_f(GameObject evt)
    {
        player_v = evt.gameObject;
    }

    public void perdeLife_f(string evt, string evtTag)
    {
        // A dead enemy takes no more damage; both bodies are stopped so the knockback that follows
        // starts from rest.
        if (morre_v) return;
        rigidbody.velocity = Vector3.zero;
        uniEnemieAir_s.getMyPoint_f().rigidbody.velocity = Vector3.zero; 
        int mudaRigth_v = 1;
        if (player_v && player_v.GetComponent<playerControll>().direcao_v != "di") mudaRigth_v = -1;

        // damageValue_f returns the new life. Perfect-hit tags set life straight to 0.
        if (life_v > 1)// danos normais
        {
            int life_f = life_v;
            if (evtTag != damageValue.getTagPerfectHit_f()) if (player_v == null) 
                {
                    life_v = damageValue.damageValue_f(evt, evtTag, life_v, false,name,achievments_s);
                    print("playerRes nao existe");
                }
                else if (player_v.tag == "Player") life_v = damageValue.damageValue_f(evt, evtTag, life_v, player_v.GetComponent<playerControll>().getDiveSmashPluss_f(),name, achievments_s);
                else print("nao é player");
            else life_v = 0;
            if (player_v != null) player_v.GetComponent<player>().checkAudioHit_f(evt);
        }

        // Life at 1 or below counts as dead, so a life of 1 dies on its first hit with no damage
        // applied.
        if (life_v <= 1)// morre
        {
            // Mass is set to 1 before the death forces so they have a known effect, and the upward
            // force below scales by that mass of 1.
            rigidbody.mass = 1;
            morreHitHamer_v = damageValue.compareHamerDamage_f(evt);// verifica se morreu por hamer
            if (!morre_v)
            {
              // An asteroid kill is not handled by the switch's cases, so the default case also
              // runs afterwards and adds more force.
              if (damageValue.compareNameList_f(evt, damageValue.getNameAsteroids_f()))// morreu por asteroids
              {
                  StopCoroutine("levaDano_f");
                    StartCoroutine("levaDano_f");
                    addForceDead_f(transform.up * rigidbody.mass, 1000);
                    addForceDead_f(transform.right * mudaRigth_v, 20000);
                    deadRigth_v = true;
                }
                switch(evt)
                {
                    case "ap_e":// hit bomba aranha
                    StopCoroutine("levaDano_f");
                    StartCoroutine("levaDano_f");
                    addForceDead_f(-transform.up * rigidbody.mass, 100000);
                    addForceDead_f(transform.right * mudaRigth_v, 8000);
                     deadDown_v = true;
                    break;

                    case "hamerC_air":// hamer Reverso
                    StopCoroutine("levaDano_f");
                    StartCoroutine("levaDano_f");
                    addForceDead_f(-transform.up * rigidbody.mass, 100000);
                    addForceDead_f(transform.right * mudaRigth_v, 8000);
                    deadDown_v = true;
                    break;

                    default:
                    // ao mais comum, leva dano e voa para tras
                    if (morreHitHamer_v)
                    {
                        addForceDead_f(transform.right * mudaRigth_v, 80000);
                    }
                    else
                    {
                        if (evt == damageValue.getNameMissel_f() + "Di") mudaRigth_v = 1;
                        if (evt == damageValue.getNameMissel_f() + "Es") mudaRigth_v = -1;
                        if (evt != damageValue.getNameSmash_f())
                        {
                            addForceDead_f(uniEnemieAir_s.getMyPoint_f().transform.right * mudaRigth_v, 50000);
                        }
                        else
                        {
                            // A smash kill skips the knockback and explodes after 0.4 s;
                            // morreSmash_v stops Update from starting the other explosion timer.
                            morreSmash_v = true;
                            StartCoroutine(explodeInTime_f(.4f));
                        }
                    }
                    deadRigth_v = true;
                    break;
                }
            }
            // morre_f runs after the death forces, and its morre_v guard keeps later calls from
            // doing anything.
            morre_f();
        }
    }

    IEnumerator morreExplodeInTime_f(float evt)
    {
        yield return new WaitForSeconds(evt);
        morre_f();
        explode_f();
    }

    public void morreExplodeInTimeR_f(float evt)
    {
        StartCoroutine(morreExplodeInTime_f(evt));
    }

    // morte
    public void morre_f()
    {
        if (morre_v) return;
        // This backup timer makes every dead enemy explode within 1 s, even if it never slows
        // down.
        StartCoroutine(explodeInTimeR_f(1));
        if (bateNoTetoPosMorto_s) bateNoTetoPosMorto_s.enabled = true;// força do enemie saltando para baixo
        // caso o enemie morra apos realizar o efeito dos espinhos, aciona-se aqui a finalização dela e desativa o colider dos espinhos
        if (GetComponent<iaRoundy>() && GetComponent<iaRoundy>().getColliderEspinhos_f())
        {
            Destroy(GetComponent<iaRoundy>().getColliderEspinhos_f().gameObject);
            Destroy(GetComponent<iaRoundy>());
        }
        // fim
        if (bateNoTetoPosMorto_s) bateNoTetoPosMorto_s.enabled = true;// força do enemie saltando para baixo
        // The kill is counted before morre_v is set; counted_v alone stops it being counted twice.
        countEnemie_f();
        // The dead body is retagged "enemieDead" so it can hit other enemies through
        // OnTriggerEnter.
        tag = "enemieDead";
        rotationDeath_v = transform.rotation;
        life_v = 0;
        morre_v = true;
        Destroy(GetComponent<rotationMirror>());
        if (uniEnemieAir_s.createPoint_v) Destroy(uniEnemieAir_s.getMyPoint_f().gameObject);
        for (int i = 0; i < destroyScrOnDead_v.Length; i++)
        {
            Destroy(destroyScrOnDead_v[i]);
        }
        for (int i = 0; i < destroyObjOnDead_v.Length; i++)
        {
            Destroy(destroyObjOnDead_v[i]);
        }
    }

    void countEnemie_f()
    {// atualiza contagem de enemies
        if (counted_v) return;
        counted_v = true;
        stats.saveEnemieDead_f(GetComponent<enemieRealName>().getName_f());
        // Enemy number 17 and fixed-appearance enemies do not change the wave count in
        // mainGamePlay.
        if (uniEnemieAir_s.getMyNum_f() != 17 && !GetComponent<myNum>().getFixApear_f())
        {
            main_s.enemiesCount_v[uniEnemieAir_s.getMyNum_f()] -= 1;
            main_s.addEnemie_f(uniEnemieAir_s.getMyNum_f());
        }
    }

    private void addForceDead_f(Vector3 evt,float force)
    {
        evt = evt * force;
        rigidbody.AddForce(evt * Time.deltaTime);
    }

    // nao morto, vai matar este inimigo em x segundos
    public void checkDeadEvent_f(float evt)
    {
        StartCoroutine(explodeInTime_f(evt));
    }
    // coroutine

    IEnumerator explodeInTime_f(float evt)
    {
        yield return new WaitForSeconds(evt);
        explode_f();
    }

    IEnumerator explodeInTimeR_f(float evt)
    {
        yield return new WaitForSeconds(evt);
        explode_f();
        print("explodeInTimeR_f");
    }
    // fim coroutine

    IEnumerator habilitaExplode_f()
    {
        yield return new WaitForSeconds(.1f);
        habilitaExplode_v = true;
    }
    /// <summary>
    /// explode_f can be reached from several timers and from Update; Destroy only takes effect at
    /// the end of the frame, so a repeat call in the same frame spawns the effects again.
    /// </summary>
    public void explode_f()
    {// isntancia cubos de vidros quebrando, som de explosão e efeito de explosão
        print("explode_f");
        rotationDeath_v = centerPoint_v.transform.rotation;
        Vector3 pre_position_v = centerPoint_v.transform.position;
        // cria o efeito de explosão
        Instantiate(effectDeath_v, pre_position_v, rotationDeath_v);
        if (centerPoint2_v) Instantiate(effectDeath2_v, centerPoint2_v.transform.position, rotationDeath_v);

        if (dropItem_s) dropItem_s.drop_f();

        // cria o audio do clone

        Vector3 pos_evt = transform.position;
        // The death sound is placed at the camera's z so its distance to the camera comes only
        // from x and y.
        pos_evt.z = Camera.main.transform.position.z;
        addAudio.add_f(audioEnemieDead_v, pos_evt);

        // destroy this clone
        Destroy(gameObject);
    }
}
