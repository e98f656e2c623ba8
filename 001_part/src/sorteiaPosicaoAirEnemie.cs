/*
 * Drives a flying enemy's entry. Start picks a random delay, sets the high float height and
 * disables the listed colliders and scripts. FixedUpdate pushes the body sideways each physics
 * step. After the delay the coroutine lowers the target height. Once Update sees the enemy within
 * the low height of the planet, it finishes the entry, re-enables everything and removes this
 * component.
 */
using UnityEngine;
using System.Collections;

public class sorteiaPosicaoAirEnemie : MonoBehaviour {

	public float velEscolhendoPosicao_v;
	
	public Vector2 randomTimeEscolhaPosicao_v;
	
	float timeEscolhaPosicao_v;
	
	public 	universalEnemieAir uniEnemieAir_s;

    bool entradaFeita_v;

    public Collider[] activeColliderOnEntrada_v;

    public MonoBehaviour[] activeScrOnEntrada_v;

    void Awake()
    {
        entradaFeita_v = false;
    }

    // Use this for initialization
    void Start () 
    {
       // Float Random.Range picks any value from x to y inclusive; for example, (1, 3) can give
       // 2.4 seconds.
       timeEscolhaPosicao_v = Random.Range(randomTimeEscolhaPosicao_v.x,randomTimeEscolhaPosicao_v.y);
	   StartCoroutine(escolhendoPosicao_f());
	   
	   
	   //Configura altura habilitad
	   uniEnemieAir_s.setAlturaFlutua_f(uniEnemieAir_s.getAlturaFlutuaAlta_f());
       activeColliders_f(false);
       activeScrs_f(false);
    }

    void activeColliders_f(bool evt)
    {
        if(activeColliderOnEntrada_v.Length == 0)return;

        for(int i = 0; i < activeColliderOnEntrada_v.Length; i++)
        {
            activeColliderOnEntrada_v[i].enabled = evt;
        }
    }

    void activeScrs_f(bool evt)
    {
        if(activeScrOnEntrada_v.Length == 0)return;

        for(int i = 0; i < activeScrOnEntrada_v.Length; i++)
        {
            activeScrOnEntrada_v[i].enabled = evt;
        }
    }

    IEnumerator escolhendoPosicao_f()
    {
        yield return new WaitForSeconds(timeEscolhaPosicao_v);

        uniEnemieAir_s.setAlturaFlutua_f(uniEnemieAir_s.getAlturaFlutuaBaixa_f());
    }

    void Update()
    {
         if(uniEnemieAir_s.getDistancePlaneta_f() <= uniEnemieAir_s.getAlturaFlutuaBaixa_f() && 
         !entradaFeita_v)
         {
             entradaFeita_v = true;

             // Moves the enemy to layer 9 once it has arrived.
             gameObject.layer = 9;
             
             activeColliders_f(true);
             
             activeScrs_f(true);

             // Component removal takes effect after this frame, so the next call still runs.
             Destroy(this);

             uniEnemieAir_s.enableTetoChaoMyPoint_f(true);
         }
    }

    void FixedUpdate()
    {	
        if(entradaFeita_v)return;

		// Force scales with direction sign and fixed step, and stops once entry is done.
		uniEnemieAir_s.getMyPoint_f().AddForce(transform.right * velEscolhendoPosicao_v * uniEnemieAir_s.getDirection_f() * Time.fixedDeltaTime);
    }


    public bool getEntradaFeita_f()
    {
        return entradaFeita_v;
    }
}
