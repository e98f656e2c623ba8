/*
 * Holds the player's lives, power-up pickups, hit sounds and spawned hit effects, and drives the
 * playerControll component. Lives are shown by two icon arrays: main hearts (lifesGr_v) and bonus
 * hearts (lifesPluss_v). life_v and child_v track them, and checkChild_f keeps the two counts
 * consistent. A power pickup is split into two calls: getPower_f disables the controller and plays
 * the pickup, then endGetPowerEvent_f re-enables it and switches the controller into the mode
 * matching the power object's tag. Setup runs 0.1 s after enabling: it restores saved hearts,
 * applies purchased skills and may start the tutorial.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class player : MonoBehaviour {
 public segue camera_v;
 	public mainData mainData_s;
	
	/// <summary>
	/// Main heart icons. The first life_v entries are kept active.
	/// </summary>
	public GameObject[] lifesGr_v;
	/// <summary>
	/// Bonus heart icons. Their active count is recounted into child_v.
	/// </summary>
	public GameObject[] lifesPluss_v;
	
	public GameObject bracoSoco_v;
	
	public GameObject effectStartMisselDi_v;
	public GameObject effectStartMisselEs_v;
	
	public GameObject hitEffectUp_v;
	public GameObject hitEffectUp2_v;
	public GameObject hitEffectStrongAir_v;
	public GameObject hitEffectSmash_v;
	public GameObject hitEffectSmashPunch_v;
	
	/// <summary>
	/// Power objects, selected by index. The getters below fix 0 as hammer, 1 as rocket launcher, 2
	/// as drill and 3 as tornado.
	/// </summary>
	public GameObject[] powerUps_v;
public GameObject getPower_v;
public GameObject getLifePoint;

public GameObject endHamerEffect_v;
	
	public GameObject effectSmashCharge_v;
	public GameObject smashPluss_v;
	public GameObject smashPlussAir_v;
	
	public GameObject barrXPowerBase_v;
	public GameObject misselObjDi_v;
	public GameObject misselObjEs_v;
	
	public GameObject audioBounce_v;
		public GameObject audioEnemieDead_v;
		public GameObject[] audioHit_v;
		
		public GameObject audioImpactA_v;
		
		public GameObject audioJumpA_v;
		
		
		public GameObject audioMpCollect_v;
		public GameObject audioPpCollect_v;
		public GameObject audioWooshA_v;
		public GameObject audioWooshB_v;
		
		public GameObject audioCollectLifePoint_v;
		public GameObject audioCrommoCollect_v;
		
	
	
	public addScale brocaScale_v;
	
	public barr barrXPower_s;
	
	public Animator hamerAn_v;
	public playerControll playerC_s;
	public int maxLife_v=6;
	
	public mainGamePlay main_s;
	
	
	private int maxResistencia_v;
	/// <summary>
	/// Number of active bonus hearts.
	/// </summary>
	private int child_v;
    private int life_v;
	/// <summary>
	/// Index into powerUps_v. It must be set through setPowerNum_f before getPower_f and
	/// endGetPowerEvent_f use it.
	/// </summary>
	private int powerNum;
	
	
	public bool touch_v;
	
	public GameObject 	getHamer_f(){
		return powerUps_v[0].gameObject;
	}
	public GameObject 	getrocketLancher_f(){
		return powerUps_v[1].gameObject;
	}
	public GameObject 	getBroca_f(){
		return powerUps_v[2].gameObject;
	}
	public GameObject 	getTornado_f(){
		return powerUps_v[3].gameObject;
	}
	
	
	
	
		public GameObject 	getPowerUp_f(int evt){
		return powerUps_v[evt].gameObject;
	}
	
	
	public addScale getBrocaScale_f(){
		return brocaScale_v;
	}
	
	public GameObject getAudioBounce_f(){
			return audioBounce_v;
	}
	public GameObject getAudioEnemieDead_f(){
		return audioEnemieDead_v;
	}
	public GameObject getAudioHit_f(int evt){
		return audioHit_v[evt];
	}
	
	public GameObject getAudioImpactA_f(){
		return audioImpactA_v;
	}
	public GameObject getAudioJumpA_f(){
		return audioJumpA_v;
	}
	
	public GameObject getAudioMpCollect_f(){
		return audioMpCollect_v;
	}
	public GameObject getAudioPpCollect_f(){
		return audioPpCollect_v;
	}
	public GameObject getAudioWooshA_f(){
		return audioWooshA_v;
	}
	public GameObject getAudioWooshB_f(){
		return audioWooshB_v;
	}
	
	
	/// <summary>
	/// Picks the hit sound by comparing the attack name against the names from damageValue, in
	/// order, so the first match wins. Names that match nothing use sound 2. Missile hits use index
	/// 4, so audioHit_v needs at least five entries.
	/// </summary>
	public void checkAudioHit_f(string nameHit){
		if(nameHit==damageValue.getNameGP_f(0)){/////////////Som do Misturado
			addAudio.add_f(getAudioHit_f(0),transform.position);
		}else if(nameHit==damageValue.getNameGP_f(1)){
			addAudio.add_f(getAudioHit_f(0),transform.position);
		}else if(nameHit==damageValue.getNameGP_f(4)){
			addAudio.add_f(getAudioHit_f(0),transform.position);
		}else if(nameHit==damageValue.getNameGP_f(6)){
			addAudio.add_f(getAudioHit_f(0),transform.position);
		}else if(nameHit==damageValue.getNameAP_f(0)){
			addAudio.add_f(getAudioHit_f(0),transform.position);
		}else if(nameHit==damageValue.getNameAP_f(1)){
			addAudio.add_f(getAudioHit_f(0),transform.position);
		}else if(nameHit==damageValue.getNameAP_f(5)){
			addAudio.add_f(getAudioHit_f(0),transform.position);
		}else if(nameHit==damageValue.getNameGP_f(2)){/////Som do Primario
			addAudio.add_f(getAudioHit_f(1),transform.position);
		}else if(nameHit==damageValue.getNameGP_f(3)){
			addAudio.add_f(getAudioHit_f(1),transform.position);
		}else if(nameHit==damageValue.getNameHamer_f(0)){
			addAudio.add_f(getAudioHit_f(1),transform.position);
		}else if(nameHit==damageValue.getNameHamer_f(1)){
			addAudio.add_f(getAudioHit_f(1),transform.position);
		}else if(nameHit==damageValue.getNameAP_f(2)){
			addAudio.add_f(getAudioHit_f(1),transform.position);
		}else if(nameHit==damageValue.getNameAP_f(3)){
			addAudio.add_f(getAudioHit_f(1),transform.position);
		}else if(nameHit==damageValue.getNameHamerAir_f(0)){
			addAudio.add_f(getAudioHit_f(1),transform.position);
		}else if(nameHit==damageValue.getNameHamerAir_f(1)){
			addAudio.add_f(getAudioHit_f(1),transform.position);
		}else if(nameHit==damageValue.getNameGP_f(5)){/////Som do Poderoso
			addAudio.add_f(getAudioHit_f(2),transform.position);
		}else if(nameHit==damageValue.getNameGP_f(7)){
			addAudio.add_f(getAudioHit_f(2),transform.position);
		}else if(nameHit==damageValue.getNameHamer_f(2)){
			addAudio.add_f(getAudioHit_f(2),transform.position);
		}else if(nameHit==damageValue.getNameAP_f(4)){
			addAudio.add_f(getAudioHit_f(2),transform.position);
		}else if(nameHit==damageValue.getNameAP_f(6)){
			addAudio.add_f(getAudioHit_f(2),transform.position);
		}else if(nameHit==damageValue.getNameHamerAir_f(2)){
			addAudio.add_f(getAudioHit_f(2),transform.position);
		
		}else if(nameHit==damageValue.getNameDrill_f()){
			addAudio.add_f(getAudioHit_f(0),transform.position);
		}else if(nameHit==damageValue.getNameTornado_f()){
			addAudio.add_f(getAudioHit_f(0),transform.position);
		}else if(nameHit==damageValue.getNameSmash_f()){
			addAudio.add_f(getAudioHit_f(2),transform.position);
		}else if(nameHit==damageValue.getNameSmashPluss_f() || nameHit==damageValue.getNameSmashPluss_f()+"Di" || nameHit==damageValue.getNameSmashPluss_f()+"Es"){
			addAudio.add_f(getAudioHit_f(2),transform.position);
		}else if(nameHit==damageValue.getNameStrong_f()){
			addAudio.add_f(getAudioHit_f(2),transform.position);
		}else if(nameHit==damageValue.getNameStrongCharge_f()){
			addAudio.add_f(getAudioHit_f(2),transform.position);
		}else if(nameHit==damageValue.getNameMissel_f()+"Di" || nameHit==damageValue.getNameMissel_f()+"Es"){
			addAudio.add_f(getAudioHit_f(4),transform.position);
		}else if(nameHit==damageValue.getNameExplosion_f()){
			addAudio.add_f(getAudioHit_f(2),transform.position);
		}else if(damageValue.compareNameList_f(nameHit,damageValue.getNameAsteroids_f())){
			addAudio.add_f(getAudioHit_f(0),transform.position);
		}else{
			addAudio.add_f(getAudioHit_f(2),transform.position);
		}
	}
	void OnEnable(){
		//ativa a o evento checkStart que executa algumas ações um decimo depois do game ser iniciado para evitar problemas de fps
		StartCoroutine("checkStart");
	}
	  IEnumerator checkStart() {
	   yield return new WaitForSeconds(0.100F);
		// A nonzero saved heart count is restored and the icons are redrawn. A zero count falls
		// back to maxLife_v without redrawing the icons.
		if(mainData_s.loadCoracao_f()!=0){
			life_v=mainData_s.loadCoracao_f();
			updateLife_f();
		}else{
			life_v=maxLife_v;
		}
		
		
		updatePlayerSkills_f();
		
		// The tutorial runs only when the stored flag is not 1 and hardcore mode is off.
		if(PlayerPrefs.GetInt("primeiroMenuGamePlay")!=1 && !mainData.getHardCoreMode_f()){
			StartCoroutine("autoInstr");
		}
	  }
	 public IEnumerator enableCameraSegue_f (float times) {
		yield return new WaitForSeconds(times);
		if(camera_v){
			enableCamera_f();
		}
	
	  }
	  public void enableCamera_f () {
		if(camera_v!=null)camera_v.enabled=true;
	  }
	 public IEnumerator autoInstr () {
		yield return new WaitForSeconds(2.50F);
		main_s.instrGamePlay_f(0);
		yield return new WaitForSeconds(0.01F);
		// The flag is read again after the delays, so if it became 1 while waiting, the skill
		// prompt is skipped.
		if(PlayerPrefs.GetInt("primeiroMenuGamePlay")!=1){
		//instrução de equipara a habilidade em poder-salto e atack
				main_s.showUpdateSkills_f(3);
				startGame.setFazendoPreInstr_f(false);
		
		}
	  }
	
	/// <summary>
	/// Reads the unlocked levels from mainData and applies speed, attack count, bonus hearts and
	/// invincibility time. Speed is set before speedProporcao_f, which runs right after it.
	/// </summary>
	public void updatePlayerSkills_f () {

		playerC_s.velR=mainData_s.speeds_v[mainData_s.speedEnableNum_v];
		playerC_s.speedProporcao_f();
		int numAtackss=mainData_s.attacks_v[mainData_s.attackEnableNum_v];
		playerC_s.setMaxAttacks_f(numAtackss);
		
		
		maxResistencia_v=mainData.getResistenciaNum_f();
		child_v=0;
		// Activates the first getChildNum_f bonus icons. checkChild_f then recounts them and may
		// raise life_v. For example, 2 bonus hearts with life_v at 1 raise life_v to 2.
		for(int i=0;i<mainData.getChildNum_f();i++){//Catula os coracoes bonus que o player tem desbloqueado
			child_v++;
			lifesPluss_v[i].gameObject.active=true;
		}
		checkChild_f();
		
		playerC_s.timeImmuneDano_v=mainData_s.getAtualInvencibility_f();
		

		
	}
	
	public void getPower_f(){//Esta ativando o obj do poder obtido
	
		// While the controller is disabled, a pickup is already in progress, so further pickups
		// are ignored.
		if(!playerC_s.enabled)return;
		
		playerC_s.getPower_f();
		playerC_s.enabled=false;
		
		
		
			GameObject li;
			li=getPower_v;
			
			GameObject instSaida = Instantiate(li,transform.position,getPower_v.transform.rotation) as GameObject;
		
		// Rocket launcher and asteroid objects are moved onto the player and parented so they
		// follow it. endGetPowerEvent_f unparents them again.
		if(powerUps_v[powerNum].tag=="rocketLancher"){
			powerUps_v[powerNum].transform.position=transform.position;
			powerUps_v[powerNum].transform.parent=transform;
		}
		if(powerUps_v[powerNum].tag=="asteroid"){
			powerUps_v[powerNum].transform.position=transform.position;
			powerUps_v[powerNum].transform.parent=transform;
		}
		addAudio.add_f(audioCrommoCollect_v,Vector3.zero);
	}
	
	public void setPowerNum_f(int evt){
		powerNum=evt;
	}
	public int getPowerNum_f(){
		return powerNum;
	}
	public void endGetPowerEvent_f(){//Desativa o poder obtido
	
		playerC_s.enabled=true;
		// Every power object except the drill is activated here. The switch then puts the
		// controller into the matching mode.
		if(powerUps_v[powerNum].tag!="drill")powerUps_v[powerNum].active=true;
		switch(powerUps_v[powerNum].tag)
		{
			case "hamer":
				playerC_s.usingHamer_f();
				playerC_s.hamerAnNames_f();
				break;
			case "rocketLancher":
				playerC_s.usingMissel_f();
				powerUps_v[powerNum].transform.parent=null;
				break;
			case "drill":
				playerC_s.usingDrill_f();
				break;
			case "tornado":
				playerC_s.usingTornado_f();
				break;
			case "asteroid":
				playerC_s.usingAsteroid_f();
				powerUps_v[powerNum].transform.parent=null;
				break;
		}
	}
	
	public bool getAddLifeEnable_f(){
		// True below max life, or in the one full case with child_v at maxLife_v-1 and both life
		// and resistance at max. With maxLife_v 6, that means child_v 5, life_v 6 and resistance
		// 6.
		if(life_v<maxLife_v || (child_v==(maxLife_v-1) && life_v==maxLife_v && maxResistencia_v==maxLife_v))return true;
		return false;
	}
	
	/// <summary>
	/// Heals in one of three ways: it adds a bonus heart above the current lives, adds one on the
	/// top life, or raises life_v by num. Only the last way plays the collect sound.
	/// </summary>
	public void recuperaLife_f(int num){
		if(life_v==0)return;//Verifica se o Player ja tinha morrido, caso tenha morrido nao recupera life
		
			//efeito Grafico que recupera life
			GameObject li;
			li=getLifePoint;
			
			GameObject ssP = Instantiate(li,transform.position,getPower_v.transform.rotation) as GameObject;
		
		
		// Example: life_v 3, child_v 3 and resistance 5 activate lifesPluss_v[3]. checkChild_f
		// then counts 4 bonus hearts, which lifts life_v to 4.
		if(child_v==life_v && child_v<maxResistencia_v){//caso tenha life recebendo esta no Maximo ou na sua resistencia
		if(!lifesPluss_v[life_v].gameObject.active){
		
			GameObject ss = Instantiate(li,lifesPluss_v[life_v].transform.position,getPower_v.transform.rotation) as GameObject;
			ss.transform.parent=lifesPluss_v[life_v].transform;
			ss.transform.localPosition=new Vector3(0,13,400);
		}
			lifesPluss_v[life_v].gameObject.active=true;
			checkChild_f();
			return;//se chegar ele cria um novo coração
		}else if(life_v>child_v && child_v<maxResistencia_v){
		if(!lifesPluss_v[life_v-1].gameObject.active){
			
			GameObject ss = Instantiate(li,lifesPluss_v[life_v-1].transform.position,getPower_v.transform.rotation) as GameObject;
			ss.transform.parent=lifesPluss_v[life_v-1].transform;
			ss.transform.localPosition=new Vector3(0,13,400);
		}
			lifesPluss_v[life_v-1].gameObject.active=true;
			checkChild_f();
			return;//se chegar ele cria um novo coração
		}
		life_v+=num;//add +1, caso tenha os corações plus descobre
		// Any value reaching maxLife_v is clamped to maxLife_v.
		if(life_v>maxLife_v-1)life_v=maxLife_v;
		
		// Newly shown hearts get the pickup effect. Hearts that were already visible only stay
		// active.
		for(int i=0;i<life_v;i++){			
		if(!lifesGr_v[i].active){
			
			GameObject ss = Instantiate(li,lifesGr_v[i].transform.position,getPower_v.transform.rotation) as GameObject;
			ss.transform.parent=lifesGr_v[i].transform;
			ss.transform.localPosition=new Vector3(0,10,400);
		}
		
			lifesGr_v[i].gameObject.active=true;
			
		
		}
		
		addAudio.add_f(audioCollectLifePoint_v,Vector3.zero);
	}
	/// <summary>
	/// Recounts child_v from the active bonus icons. If there are more bonus hearts than lives,
	/// life_v is raised to match and the main icons are redrawn.
	/// </summary>
	void  checkChild_f (){
		child_v=0;
			for(int i=0;i<lifesPluss_v.Length;i++){
				if(lifesPluss_v[i].gameObject.active)child_v++;
			}
			
			if(life_v<child_v){//Caso o jogador tiver mais lives plus do q lives deixe ele mais que as lives mãe
				life_v=child_v;
				for(int i=0;i<lifesGr_v.Length;i++){		
					if(i<life_v){
						lifesGr_v[i].gameObject.active=true;
					}else{
						lifesGr_v[i].gameObject.active=false;
					}
				}
			}
	}
	
	public int getLife_f(){
		return life_v;
	}
	public int getMaxLife_f(){
		return maxLife_v;
	}
	
	public void tiraLife_f(int num){
		checkHeart(num);
	}
	
	
	
	/// <summary>
	/// Hides every main heart icon, then shows the first life_v of them.
	/// </summary>
	void  updateLife_f (){
		for(int i=0;i<lifesGr_v.Length;i++){
			lifesGr_v[i].gameObject.active=false;
		}
		for(int i=0;i<life_v;i++){
			lifesGr_v[i].gameObject.active=true;
		}
		
	}
	
	
	/// <summary>
	/// When the top life carries a bonus heart, only the bonus is removed and saved, and num is
	/// ignored. The life_v!=0 test keeps index life_v-1 from going negative.
	/// </summary>
	void  checkHeart (int num){
		if(life_v!=0 && lifesGr_v[life_v-1].gameObject.active && lifesPluss_v[life_v-1].gameObject.active ){
		
			lifesPluss_v[life_v-1].gameObject.active=false;
			child_v--;
			mainData.setChildNum_f(child_v);
			return;
		}
		
			// Otherwise num lives are lost and the icon at the new life_v is hidden. For example,
			// life_v 3 with num 1 gives 2 and hides lifesGr_v[2].
			life_v-=num;
			if(life_v<=0 && adm.getEnableGameOver_f())main_s.gameOver_f();
			//jogo nvo se acabar a lives ele fica com +1 para evitar bug
			
			if(life_v<0){
				// Example: life_v 1 with num 2 gives -1, which resets life_v to maxLife_v-1 (5
				// when the max is 6). All icons are shown, then lifesGr_v[5] is hidden below.
				life_v=maxLife_v-1;
				for(int i=0;i<lifesGr_v.Length;i++){
					lifesGr_v[i].gameObject.active=true;
				}
			}
			
			
			lifesGr_v[life_v].gameObject.active=false;
			
	}
	
	/// <summary>
	/// Spawns the effect at the player's x and y with z -8 and offsets its "an" child by (1.5,
	/// 0.25). Its x scale is mirrored when direcao_v is not "di".
	/// </summary>
	public void addHitEffectUp_f(){
		
		GameObject li;
		Vector3 ps=transform.position;
		Vector3 pF=Vector3.zero;
		li=hitEffectUp_v;
		pF.x=1.5f;
		pF.y=0.25F;
		
		ps.z=-8;
		GameObject instSaida = Instantiate(li,ps,transform.rotation) as GameObject;
		instSaida.transform.localPosition=new Vector3 (instSaida.transform.localPosition.x ,instSaida.transform.localPosition.y,instSaida.transform.localPosition.z);
		instSaida.transform.Find("an").transform.localPosition = pF;
		if(playerC_s.direcao_v!="di")instSaida.transform.localScale=new Vector3 (instSaida.transform.localScale.x*-1 ,instSaida.transform.localScale.y,1);
	}
	
	public void addHitEffectUp2_f(){
		
		GameObject li;
		Vector3 ps=transform.position;
		Vector3 pF=Vector3.zero;
		li=hitEffectUp2_v;
		pF.x=1.5f;
		pF.y=0.25F;
		
		ps.z=-8;
		
		GameObject instSaida = Instantiate(li,ps,transform.rotation) as GameObject;
		instSaida.transform.localPosition=new Vector3 (instSaida.transform.localPosition.x ,instSaida.transform.localPosition.y,instSaida.transform.localPosition.z);
		instSaida.transform.Find("an").transform.localPosition = pF;
		if(playerC_s.direcao_v!="di")instSaida.transform.localScale=new Vector3 (instSaida.transform.localScale.x*-1 ,instSaida.transform.localScale.y,1);
	}
	
	public void addHitEffectUp2Air_f(){
		
		GameObject li;
		Vector3 ps=transform.position;
		Vector3 pF=Vector3.zero;
		li=hitEffectStrongAir_v;
		pF.x=1.5f;
		pF.y=0.25F;

		ps.z=-8;
		
		GameObject instSaida = Instantiate(li,ps,transform.rotation) as GameObject;
		instSaida.transform.localPosition=new Vector3 (instSaida.transform.localPosition.x ,instSaida.transform.localPosition.y,instSaida.transform.localPosition.z);
		if(playerC_s.direcao_v!="di")instSaida.transform.localScale=new Vector3 (instSaida.transform.localScale.x*-1 ,instSaida.transform.localScale.y,1);
		
		// Sets this player as the owner on the spawned effect's "an/gp_f2" dono component.
		instSaida.transform.Find("an/gp_f2").GetComponent<dono>().setDono_f(this.gameObject);
	}
	
	
	/// <summary>
	/// Spawns objTarget at the target's position with z -8 and offsets its "an" child by lP. It
	/// scales the effect uniformly by scalePlus and adds plusRZ to the rotation's z component,
	/// negating plusRZ when direcao_v is not "di".
	/// </summary>
	public void addHitEffectSmash_f(Vector2 lP,Transform target,float scalePlus,float plusRZ, GameObject objTarget){
			Vector3 ps=target.position;
			Vector3 pF=Vector3.zero;
			pF.x=lP.x;
			pF.y=lP.y;

			ps.z=-8;
			
			if(playerC_s.direcao_v!="di")plusRZ*=-1;
			Quaternion rz=transform.rotation;
			rz.z+=plusRZ;
			GameObject instSaida = Instantiate(objTarget,ps,rz) as GameObject;
			instSaida.transform.localPosition=new Vector3 (instSaida.transform.localPosition.x ,instSaida.transform.localPosition.y,instSaida.transform.localPosition.z);
			instSaida.transform.Find("an").transform.localPosition = pF;

			instSaida.transform.localScale= new Vector3 (scalePlus,scalePlus,1);
			if(playerC_s.direcao_v!="di")instSaida.transform.localScale=new Vector3 (instSaida.transform.localScale.x*-1 ,instSaida.transform.localScale.y,1);
	}
	
		public void addObj_f (GameObject obj,Vector3 targetTr, Quaternion targetRt) {
			Instantiate(obj,targetTr,targetRt);
	}
	
	public GameObject addObjReturn_f (GameObject obj,Vector3 targetTr, Quaternion targetRt) {
			GameObject ss = Instantiate(obj,targetTr,targetRt) as GameObject;
			return ss;
	}
	
	/// <summary>
	/// Spawns the smash-punch effect at the target's position with z -8, mirrored in x when
	/// direcao_v is not "di".
	/// </summary>
	public void addHitEffectSmashPunch_f(Vector2 lP,Transform target){
			GameObject li;
			Vector3 ps=target.position;
			Vector3 pF=Vector3.zero;
			li=hitEffectSmashPunch_v;
			pF.x=lP.x;
			pF.y=lP.y;

			ps.z=-8;
			GameObject instSaida = Instantiate(li,ps,transform.rotation) as GameObject;
			instSaida.transform.localPosition=new Vector3 (instSaida.transform.localPosition.x ,instSaida.transform.localPosition.y,instSaida.transform.localPosition.z);
			
			if(playerC_s.direcao_v!="di")instSaida.transform.localScale=new Vector3 (instSaida.transform.localScale.x*-1 ,instSaida.transform.localScale.y,1);
	}
}
