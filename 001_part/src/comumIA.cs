using UnityEngine;
using System.Collections;

public class comumIA : MonoBehaviour {

	public Animator an_v;

	//probabilidade deve ser informada entre 0 até 100;
	public float probabilidadeAtaque_v;
	public float probabilidadeProtege_v;

	//velocidade para correr;
	public int velocidadeCorre_v;

	//segundos deve ser informado entre um valor minimo e maximo para cada acao ser randomica;
	// exemplo segundosProtege = {1,3}; entao protege até 3 segundos no minimo é 1;
	public int[] segundosParado_v;
	public int[] segundosCorre_v;
	public float[] segundosProtege_v;
	public int[] segundosAtaque_v;

	//escolha o nome da animacao para cada acao que ira usar
	public string anNomeCorre_v;
	public string anNomeParado_v;
	public string anNomeProtege_v;
	public string anNomeDesprotege_v;
	public string anNomeAtaque_v;
	public Collider[] disableOnProtege_v; //desabilita o collider do objeto para que inimigos consigam atacar quando ativado
	public Collider[] enableOnProtege_v; //habilitar collider somente para que inimigos consigam atacar quando ativado
	public Collider enableOnDesprotegeTimerExclusive_v; //habilite collider dedicado para proteção após tempo decorrido
	//qundo o sprite da animacao desta currentAnimator estiver ativo o inimigo não ira se mover
	public string[] anNomeBlockThisIA_v;

	//variaveis com valores que nao deveram d ser alterados
	private bool direcaoRigth_v;
	private bool desprotegendo_v;
	private bool protegendo_v;
	private bool atacando_v;
	private bool correndo_v;
	private bool parado_v;

	//exintem algum animator que bloqueie as iintelimgecias da IA.
	//Controla o inicio das acoes se nao tem nome a qual IA deverá ser bloqueada exemplo: enemieHit
	private bool noAction_v;

	//Colocar Target que sera aplicado referecia como por exemplo telegela.
	public GameObject targetThis_v;

	public GameObject gr_v;

	//classe que tem eventos de ataque no gr_v evento damage determina quando inimigo esta atacando
	public levaHit2 levaHit2_s;

	//variavel que controla o layer do objeto ao inicar o script
	public int myLayer_v = 9;

	//variaveis que controla quais sprites serão usados para aplicar o vira direção
	public string grAnNameViraDi = "enemieShell_vira_es_di";
	public string grAnNameViraEs = "enemieShell_vira_di_es";

	//Controla o sorteio de direcao do inimigo na hora que ele entra na gamePlay.
	public bool randomDirectionInGamePlay_v = true;

	//variaveis que controlao ataque de canhao para parar do ataque
	public canhaoEnemieShell canhao_s;

	void Awake () {
				
	}

	/// <summary>
	/// The component destroys itself, so the AI can't be restarted on this object afterwards.
	/// </summary>
	public void stopIA_f(){
		noAction_v = true;
		StopCoroutine("stopAction_f");
		StopCoroutine ("startAction_f");
		parado_v = true;
		correndo_v = false;
		protegendo_v = false;
		desprotegendo_v = false;
		atacando_v = false;
		Destroy(this);
	}

	void Start () {	
		startIA_f ();
		if (!targetThis_v) {
			targetThis_v = this.gameObject;
		}

		if(randomDirectionInGamePlay_v){
			sorteiDirecao_f();
			updateDirecao_f ();
		}
		if (gr_v.GetComponent<grEnemieShell> ()) {
			gr_v.GetComponent<grEnemieShell> ().lastDirecao_f(0);
		}
	}

	void startIA_f(){		
		StartCoroutine ("stopAction_f");
	}

	void viraDirecao_f(bool faceRigth){		
		direcaoRigth_v = faceRigth;
		if(!direcaoRigth_v)gr_v.animation.Play(grAnNameViraEs);
		else gr_v.animation.Play(grAnNameViraDi);
	}

	void sorteiDirecao_f(){
		int s;
		s = Random.Range(0,2);
		if(s == 0)direcaoRigth_v = true;
		else direcaoRigth_v = false;
		virado_v = false;
	}

	/// <summary>
	/// lastDirecao_v is set only by lastDirecaoEvent_f; until that event arrives, virado_v blocks a
	/// second turn animation.
	/// </summary>
	void updateDirecao_f(){
		if(lastDirecao_v == direcaoRigth_v)return;
		if(virado_v)return; //já está virado

		virado_v = true;
		if(direcaoRigth_v)gr_v.animation.Play(grAnNameViraDi);
		else gr_v.animation.Play(grAnNameViraEs);
	}

	private bool lastDirecao_v=false;
	private bool virado_v=false;

	public void lastDirecaoEvent_f(bool faceRigth){
		lastDirecao_v = faceRigth;
		virado_v = false;
	}

	public bool getProtege_f(){
		return protegendo_v;
	}

	public bool getDesprotege_f(){
		return desprotegendo_v;
	}

	public bool getAtaque_f(){
		return atacando_v;
	}

	public bool getCorre_f(){
		return correndo_v;
	}

	public bool getParado_f(){
		return parado_v;
	}

	public bool getDirecao_f(){
		return direcaoRigth_v;
	}

	/// <summary>
	/// The loop restarts before the flags are reset; the coroutine's first step runs right away and
	/// may set parado_v itself.
	/// </summary>
	public void resetIA_f(){
		StopCoroutine ("stopAction_f");
		StopCoroutine ("startAction_f");
		startIA_f();
		parado_v = true;
		correndo_v = false;
		protegendo_v = false;
		desprotegendo_v = false;
		atacando_v = false;
	}

	void disableOrEnableCollider_f(Collider[] obj, bool active){
		for (int i = 0; i < obj.Length; i++) {
			if(obj[i])	obj[i].gameObject.collider.enabled = active;
		}
	}

	IEnumerator disableOrEnableOnDesprotegeTimerExclusive_f(float timer, bool enable){
		yield return new WaitForSeconds(timer);
		enableOnDesprotegeTimerExclusive_v.collider.enabled = enable;
	}

	/// <summary>
	/// Each cycle ends by restarting the other coroutine by name, so StopCoroutine with the same
	/// string stops the loop.
	/// </summary>
	IEnumerator stopAction_f(){		
		noAction_v = false;
		for (int i = 0; i < anNomeBlockThisIA_v.Length; i++) {
			if(an_v.GetCurrentAnimatorStateInfo(0).IsName(anNomeBlockThisIA_v[i])){
				noAction_v = true;
			}
		}

		correndo_v = false;



		// When a blocking animation plays, the idle or unprotect step is skipped, but the loop
		// still waits and retries.
		if(!noAction_v) {
			if(!protegendo_v){
				parado_f();
			}else {	
				protegendo_v = false;
				parado_v = false;
				an_v.Play(anNomeDesprotege_v);
				disableOrEnableCollider_f(disableOnProtege_v,true);
				disableOrEnableCollider_f(enableOnProtege_v,false);
				// The dedicated collider comes back half a second after unprotecting, while the
				// other collider arrays switch at once.
				StartCoroutine (disableOrEnableOnDesprotegeTimerExclusive_f(0.5f,true));
			}
		}

		if(levaHit2_s){
			levaHit2_s.setCorrendo_f(correndo_v);
		}		
		// Unity's integer Random.Range excludes the max, so segundosParado_v = {1,3} waits 1 or 2
		// seconds, never 3; the array needs at least two entries.
		yield return new WaitForSeconds (Random.Range(segundosParado_v[0],segundosParado_v[1]));
		StartCoroutine("startAction_f");
	}

	IEnumerator startAction_f(){

		noAction_v = false;
		
		for (int i = 0; i < anNomeBlockThisIA_v.Length; i++) {
			if(an_v.GetCurrentAnimatorStateInfo(0).IsName(anNomeBlockThisIA_v[i])){
				noAction_v = true;
			}
		}
		
		// numR runs 1 to 100 inclusive, so a probability of 100 always passes and 0 never does.
		int numR = Random.Range(1,101); //numero randomico para decisao de IA
		
		if(!noAction_v) {
			// Attack is tested first, so protection only gets the rolls above
			// probabilidadeAtaque_v; with 30 and 50, attack takes 1-30 and protect 31-50.
			if(probabilidadeAtaque_v >= numR){ //1 animacao sprite delay, 2 executa o ataque, 3 final ao parado
				atacando_v = true;
				parado_v = false;
				an_v.Play(anNomeAtaque_v);
				yield return new WaitForSeconds(Random.Range(segundosAtaque_v[0],segundosAtaque_v[1]));
				StartCoroutine("stopAction_f");
			}else if(probabilidadeProtege_v >= numR){ //1 executa metodo dentro do script Script, 2 aguarda tempo randomico como o limite setado, 3 aguarda delay sprite inicio ao parado
				// While the cannon is attacking, the protect state is not entered, but the wait
				// and the return to stopAction_f still happen.
				if(!canhao_s || !canhao_s.getAttacking_f()){
				parado_v = false;
				correndo_v = false;
				protegendo_v = true;
				disableOrEnableCollider_f(disableOnProtege_v,false);
				disableOrEnableCollider_f(enableOnProtege_v,true);
				StartCoroutine (disableOrEnableOnDesprotegeTimerExclusive_f(0f,false));					
				an_v.Play(anNomeProtege_v);
				if(levaHit2_s){
					levaHit2_s.setCorrendo_f(correndo_v);
				}
				}
				// segundosProtege_v is float, so this uses the float Range where the max can be
				// returned, unlike the int arrays.
				yield return new WaitForSeconds(Random.Range(segundosProtege_v[0],segundosProtege_v[1]));
				StartCoroutine("stopAction_f");
			}else{ //1 ativa animacao sprite correndo, 2 aplica movimento no script, 3 random segundos caso passar do tempo ele parará no final do script e reiniciara IA
				if(!canhao_s || !canhao_s.getAttacking_f()){
				correndo_v = true;
				parado_v = false;		
				protegendo_v = false;
				desprotegendo_v = false;
				an_v.Play(anNomeCorre_v);
				if(randomDirectionInGamePlay_v){
					sorteiDirecao_f();
					updateDirecao_f ();
				}
				if(levaHit2_s){
					levaHit2_s.setCorrendo_f(correndo_v);
				}
				}
				yield return new WaitForSeconds(Random.Range(segundosCorre_v[0],segundosCorre_v[1]));
				StartCoroutine("stopAction_f");
			}
		}
	}

	void OnEnable(){
		this.gameObject.layer = myLayer_v;
	}

	/// <summary>
	/// The check on this keeps this callable after the component has been destroyed by stopIA_f.
	/// </summary>
	public void parado_f(){
		if(this){
			parado_v = true;
			correndo_v = false;
			an_v.Play(anNomeParado_v);
		}
	}

	void Update () {
		if(noAction_v){			
			return;
		}
		if(correndo_v){
			if(direcaoRigth_v){
				// The velocity is scaled by Time.deltaTime, so velocidadeCorre_v must be large to
				// give visible speed, and the speed changes with frame time.
				targetThis_v.rigidbody.velocity = this.transform.right * velocidadeCorre_v * Time.deltaTime;
			}else{
				targetThis_v.rigidbody.velocity = -this.transform.right * velocidadeCorre_v * Time.deltaTime;
			}
		}
	}
		
}
