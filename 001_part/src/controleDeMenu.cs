/*
 * Runs one menu screen made of child objects tagged "menuItem". Start registers each of those
 * children with its itemControle, giving it this menu and a running index, and collects them in
 * itens_v. The highlighted entry is tracked by name in itemSelected_v. indicadorDireciona_f reads
 * the "Select" button and dispatches on that name and on the item's tags component: it can switch
 * labels through controleDeAbas_s, open submenus, apply graphics settings, start a level behind a
 * fade, or open a purchase prompt. Opening another panel usually enables objects in
 * activeOnClick_v and disables this component. A purchase prompt is itself a controleDeMenu:
 * configBuyButton_f fills it through propostaDeCompra_f, and its "Cancel" or "Upgrade" entry
 * re-enables acriveOtherControleMenu_s.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
public class controleDeMenu : MonoBehaviour {
	/// <summary>
	/// Images that changeSpriteSelect_f repaints. The index it is given gets spriteSelect_v and
	/// every other entry gets spriteDefault_v.
	/// </summary>
	public Image[] spriteItem_v;
	public Sprite spriteDefault_v;
	public Sprite spriteSelect_v;
	/// <summary>
	/// Dimmed to 0.5 grey when a purchase prompt opens and set back to white on "Cancel" or
	/// "Upgrade". Null entries are skipped.
	/// </summary>
	public Image[] changeColorImageOnclick_v;
	/// <summary>
	/// Start appends to whatever this array already holds, adding one entry per "menuItem" child.
	/// The indices handed out through setMainNum_f match positions here only when the array starts
	/// empty.
	/// </summary>
	public GameObject[] itens_v;
	/// <summary>
	/// Objects switched on when an item is chosen. Different items use slots 0 to 4, so this array
	/// must be at least as long as the highest slot used by any item on this menu.
	/// configBuyButton_f may replace slot 0.
	/// </summary>
	public GameObject[] activeOnClick_v;
	public GameObject objAnimado_v;
	/// <summary>
	/// Prompt currently in use. configBuyButton_f picks propostaCompra2_v for "+Resistance" and
	/// propostaCompra1_v for every other item. On the prompt instance, propostaDeCompra_f sets it
	/// again for two item names.
	/// </summary>
	private GameObject propostaCompra_v;
	public GameObject propostaCompra1_v;
	public GameObject propostaCompra2_v;
	public GameObject audioSelect_v;
	public GameObject audioConfirm_v;
	public GameObject audioCancel_v;

	/// <summary>
	/// Set on a purchase prompt: the menu that "Cancel" and "Upgrade" re-enable when the prompt
	/// closes.
	/// </summary>
	public controleDeMenu acriveOtherControleMenu_s;
	public controleDeAbas controleDeAbas_s;
	public GameObject fade_v;

	public float modfyScale_v = 0.1f;

	public float delay_v;
	/// <summary>
	/// Snapshot taken by lastItem_f. autoCheckIndicadorDirectiona_f switches labels only when the
	/// selection differs from this value.
	/// </summary>
	public string itemLastSelected_v;
	/// <summary>
	/// Name of the highlighted child, compared with GameObject names. Every dispatch in
	/// indicadorDireciona_f keys on this string.
	/// </summary>
	public string itemSelected_v;

	/// <summary>
	/// Scene name set by "Play", "waveMode" and "waveNucleo", copied to child menus through
	/// activeOnClick_f, and later loaded by "easy", "normal" and "hard".
	/// </summary>
	public string cenaModeChoise_v;
	/// <summary>
	/// Selection restored in Start and defaultConfig_f, and after a label switch or an upgrade.
	/// </summary>
	public string selecaoPadrao_v = "+Attack";
	private int maxItens_v;

	public inputManager inputManager_s;
	public mainGamePlay main_s;
	public mainData mainData_s;
	private int countChild;

	public descricoes descricoes_s;
	private musicPlayRandom musicPlayRandom_s;
	public bool activeOnStart_v;
	private int count;
	private string itemAbaAtual_v;
	/// <summary>
	/// Holds the fade spawned by changeLevelFade_f. While it exists, indicadorDireciona_f ignores
	/// input, so a second level change cannot start during the fade.
	/// </summary>
	private GameObject fade_a;

	/// <summary>
	/// Cleared by realCoroutineDelayActive_f for 0.2 real seconds on every enable. Exposed through
	/// getActive_f and setActive_f.
	/// </summary>
	private bool active_v = true;

	private int maxCount = 10;
	/// <summary>
	/// True for 0.1 s after mudaAba_f switches a label, so repeated calls inside that window do
	/// nothing.
	/// </summary>
	private bool blockLabelChange_v;
	
	/// <summary>
	/// Resets the selection to the default and re-arms active_v. It then records that default as
	/// the last selection, so autoCheckIndicadorDirectiona_f does not treat it as a newly chosen
	/// label.
	/// </summary>
	public void defaultConfig_f(){
		itemSelected_v = selecaoPadrao_v;
		active_v = true;
		if (name == "UpgradesLabel") {
			active_v = true;
		}
		lastItem_f();
	}
	
	/// <summary>
	/// Looks up a direct child by name and returns the inverse of its itemControle.inativo_v. The
	/// name must match a direct child that carries itemControle, or the chained calls hit a null
	/// reference.
	/// </summary>
	public bool checkProximoItemActive_f(string nome){
		if(transform.Find(nome).GetComponent<itemControle>().inativo_v){
			return false;
		}else{
			return true;
		}
	}

	private bool selecionadoAba_v;

	/// <summary>
	/// Runs on every enable. A menu tagged "language" first preselects the stored language so the
	/// matching entry is highlighted. The debounce coroutine then sets active_v to false before its
	/// first yield. With activeOnStart_v set, the line after it turns active_v back on straight
	/// away, so that menu is not held back.
	/// </summary>
	void OnEnable(){
		if (tag == "language") {
			itemSelected_v = mainData.getIdioma_f ();
		}
		delayR_f ();
		if(activeOnStart_v){
			active_v = true;
		}
	}

	public void setActive_f(bool evt){
		active_v = evt;
	}

	public bool getActive_f(){
		return active_v;
	}

	/// <summary>
	/// Both lookups are optional. Without a "musica" object, musicPlayRandom_s stays null and
	/// "SkipSong" cannot work. If an object tagged "mainGamePlay" is found, it replaces any main_s
	/// assigned in the inspector.
	/// </summary>
	void Awake(){
		if(GameObject.Find("musica")){
			musicPlayRandom_s = GameObject.Find ("musica").GetComponent<musicPlayRandom> ();
		}
		if (GameObject.FindWithTag ("mainGamePlay")) {
			main_s = GameObject.FindWithTag ("mainGamePlay").GetComponent<mainGamePlay> ();
		}
	}
	
	/// <summary>
	/// Only children tagged "menuItem" are registered, and each one must carry itemControle. j
	/// numbers them without gaps. For children [title, A, B] with A and B tagged, A gets 0 and B
	/// gets 1, while _objects is indexed by child position, so its slot 0 stays null. If no
	/// inputManager_s was assigned, it falls back to the one held by main_s.
	/// </summary>
	void Start(){
		itemSelected_v = selecaoPadrao_v;
		itemLastSelected_v = itemSelected_v;
		countChild = transform.childCount;
		GameObject[] _objects = new GameObject[countChild];
		maxItens_v = countChild;
		int j = 0;
		for(int i = 0; i < countChild; i ++){
			if(transform.GetChild(i).gameObject.tag == "menuItem"){
				_objects[i] = transform.GetChild(i).gameObject;
				_objects[i].gameObject.GetComponent<itemControle> ().setMain_f (this);
				_objects[i].gameObject.GetComponent<itemControle> ().setMainNum_f (j);
				j ++;
				itens_v = addGameObjectInArray_f (itens_v, transform.GetChild(i).gameObject);
			}
		}
		if (!inputManager_s) {
			if (main_s) {
				inputManager_s = main_s.inputManager_s;
			}
		}
	}
	
	/// <summary>
	/// Returns a new array one longer than arrayObj, with the same entries followed by newObj.
	/// Example: [a, b] plus c gives [a, b, c]. arrayObj must not be null.
	/// </summary>
	GameObject[] addGameObjectInArray_f(GameObject[] arrayObj, GameObject newObj){
		GameObject[] _arrayObj = new GameObject[arrayObj.Length + 1];
		for (int i = 0; i < _arrayObj.Length; i++) {
			if(i < arrayObj.Length){
				_arrayObj[i] = arrayObj[i];
			}else{
				_arrayObj[i] = newObj;
			}
		}
		return _arrayObj;
	}
	
	public void lastItem_f(){
		itemLastSelected_v = itemSelected_v;
	}
	
	public void delayR_f(){
		StopCoroutine ("realCoroutineDelayActive_f");
		StartCoroutine(realCoroutineDelayActive_f());
	}

	/// <summary>
	/// Debounce: active_v is false while CoroutineUtil.WaitForRealSeconds(0.2f) runs, then true
	/// again.
	/// </summary>
	IEnumerator realCoroutineDelayActive_f(){
		active_v = false;
		yield return StartCoroutine(CoroutineUtil.WaitForRealSeconds (0.2f));
		active_v = true;
	}
	
	// Update is called once per frame
	void Update () {
		// Unity stops calling Update on a disabled component, so disabling this menu also stops
		// the volume handling below.
		if(!this.enabled){ return; };
		// While "Music" or "SFX" is highlighted, a horizontal axis past ±0.5 calls
		// changeVolume_f(±1) on every frame it is held. The item needs a "volumes" child with the
		// volumes component.
		if (itemSelected_v == "Music" || itemSelected_v == "SFX") {
			if (Input.GetAxisRaw ("HorizontalMenu") > 0.5f) {
				transform.Find (itemSelected_v).transform.Find ("volumes").GetComponent<volumes>().changeVolume_f(1);
			}
			if (Input.GetAxisRaw ("HorizontalMenu") < -0.5f) {
				transform.Find (itemSelected_v).transform.Find ("volumes").GetComponent<volumes>().changeVolume_f(-1);
			}
		}
	}
	
	/// <summary>
	/// Returns at once if controleDeAbas_s is disabled. For the selected item tagged "label", when
	/// no block is running, it starts the 0.1 s block, switches to that item's myNum index and
	/// resets the selection. After the reset, later items in the loop no longer match.
	/// </summary>
	public void mudaAba_f(){
		if(!controleDeAbas_s.enabled) { return; }
		for (int i = 0; i < itens_v.Length; i ++) {
			var _nome = itens_v[i].gameObject.name;
			if ((itemSelected_v == _nome) && (itemAbaAtual_v != itemSelected_v) && (itens_v[i].GetComponent<tags>()) && (itens_v[i].GetComponent<tags>().compareTag_f ("label") && (!blockLabelChange_v))) {
				// Starting the coroutine by name lets the matching StopCoroutine name stop it, so
				// each switch starts a fresh 0.1 s block.
				StopCoroutine("blockChangeLabel_f");
				StartCoroutine("blockChangeLabel_f");
				controleDeAbas_s.changeLabel_f (itens_v[i].GetComponent<myNum>().getMyNum_f());
				itemSelected_v = selecaoPadrao_v;
			}
		}
	}

	/// <summary>
	/// Calls check_f on every item that carries checkConnectionEnableItem. Items without it are
	/// skipped.
	/// </summary>
	public void checkConexaoAllItens_f(){
		for (int i = 0; i < itens_v.Length; i ++) {
			if(itens_v[i].gameObject.GetComponent<checkConnectionEnableItem>()){
				itens_v[i].gameObject.GetComponent<checkConnectionEnableItem>().check_f();
			}
		}
	}

	/// <summary>
	/// Plays the confirm sound, spawns the fade prefab and attaches loadLevelButton with the target
	/// scene, then starts darkening. An object named "Canvas" must exist. Setting transform.parent
	/// keeps the world position, so localPosition is reset afterwards to centre the fade. The scene
	/// is also stored through mainData.setLastScene_f.
	/// </summary>
	void changeLevelFade_f(string levelname){
		Instantiate (audioConfirm_v);
		fade_a = Instantiate (fade_v, Vector3.zero, Quaternion.identity) as GameObject;
		fade_a.AddComponent<loadLevelButton>();
		fade_a.GetComponent<loadLevelButton>().scene_v = levelname;
		fade_a.GetComponent<fadeImage> ().escurecer_f ();
		fade_a.transform.parent = GameObject.Find ("Canvas").transform;
		fade_a.transform.localPosition = Vector3.zero;
		mainData.setLastScene_f (levelname);
	}

	IEnumerator blockChangeLabel_f(){
		selecionadoAba_v = true;
		blockLabelChange_v = true;
		// WaitForSeconds uses scaled time, unlike the real-time wait in
		// realCoroutineDelayActive_f.
		yield return new WaitForSeconds (0.1f);
		blockLabelChange_v = false;
	}

	/// <summary>
	/// Does nothing without controleDeAbas_s or while its timingAutoChange_v is above 0. When the
	/// selection is a "label" item that differs from the last snapshot, it switches to that label
	/// and resets and snapshots the selection. It then sets the timer to 5, which blocks further
	/// automatic switches here until the timer is back at 0 or below.
	/// </summary>
	public void autoCheckIndicadorDirectiona_f(){

		if(!controleDeAbas_s){ return; }
		if(controleDeAbas_s.timingAutoChange_v > 0){ return; }
		for (int i = 0; i < itens_v.Length; i ++) {
			if (itemSelected_v == itens_v[i].gameObject.name && (itens_v[i].GetComponent<tags>()) && itens_v[i].GetComponent<tags>().compareTag_f ("label") && itemSelected_v != itemLastSelected_v) {
				controleDeAbas_s.changeLabel_f (itens_v[i].GetComponent<myNum>().getMyNum_f());
				itemSelected_v = selecaoPadrao_v;
				lastItem_f();
				controleDeAbas_s.timingAutoChange_v = 5;
			}
		}
	}

	/// <summary>
	/// evt must be a valid index. With 3 images and evt 1, the result is [default, select,
	/// default]. "window" uses slot 0 and "full" uses slot 1, so the inspector order must follow
	/// that.
	/// </summary>
	public void changeSpriteSelect_f( int evt ){
		for(int i=0; i < spriteItem_v.Length; i ++){
			spriteItem_v[i].sprite = spriteDefault_v;
		}
		spriteItem_v [evt].sprite = spriteSelect_v;
	}

	/// <summary>
	/// Called with an item index mainNum_v. After the auto label check it acts only on the frame
	/// when "Select" goes down. The loop tests each branch against the selected name and tag. Most
	/// branches return, but the language, achievement, stats, choiceLook and stats-like branches
	/// let the loop run on. mainNum_v is used only by the "skill" branch and the Cancel/Upgrade
	/// switch after the loop.
	/// </summary>
	public void indicadorDireciona_f(int mainNum_v){
		if(!this.enabled){ return; }
		if(fade_a != null){ return; };
		autoCheckIndicadorDirectiona_f();

		if (Input.GetButtonDown("Select")) {
			for (int i = 0; i < itens_v.Length; i ++) {
				var _nome = itens_v[i].gameObject.name;

				if(itemSelected_v == _nome){
					// These six names are the language keys stored by setIdioma_f. On
					// "splashScreen" the choice is also saved as the first-language flag, and the
					// main camera's loadLevelInTime is enabled.
					if(itemSelected_v == "English" || itemSelected_v == "Portugues" || itemSelected_v == "Espanhol" || itemSelected_v == "Alemao" || itemSelected_v == "Russo" || itemSelected_v == "Frances"){
						mainData_s.setIdioma_f (itemSelected_v);
						itens_v[i].GetComponent<cancelActionForButton> ().action_f ();
						if(Application.loadedLevelName == "splashScreen"){
							mainData.setSavePrimeiroIdioma_f (1);
							Camera.main.GetComponent<loadLevelInTime>().enabled = true;
						}
					}
				}

				if ((itemSelected_v == _nome) && (itens_v[i].GetComponent<tags>()) && itens_v[i].GetComponent<tags>().compareTag_f ("achievment") ) {
					// Passes the item and activeOnClick_v[0] to achievmentIdentity on this object,
					// shows that slot and disables this menu.
					GetComponent<achievmentIdentity>().action_f( itens_v[i].gameObject, activeOnClick_v[0].gameObject );
					activeOnClick_v[0].active = true;
					Instantiate (audioSelect_v);
					this.enabled = false;
				} 
				if ((itemSelected_v == _nome) && (itens_v[i].GetComponent<tags>()) && itens_v[i].GetComponent<tags>().compareTag_f ("instruction") ) {

				}
				if ((itemSelected_v == _nome) && (itens_v[i].GetComponent<tags>()) && itens_v[i].GetComponent<tags>().compareTag_f ("stats") ) {
					// "enemiesBeaten" opens slot 0 and "achievments" opens slot 1. Each one
					// disables this menu.
					if(itens_v[i].name == "enemiesBeaten"){
						this.enabled = false;
						activeOnClick_v[0].active = true;
						Instantiate (audioSelect_v);
					}
					if(itens_v[i].name == "achievments"){
						this.enabled = false;
						activeOnClick_v[1].active = true;
						Instantiate (audioSelect_v);
					}
				} 
				// Runs only when looksData reports 1 for the skin number stored in "waitSkin" by
				// the "altLook" or "looks" branch. "button0" and "button1" differ only in the
				// second argument to enableSkin_f (0 or 1). An object tagged "Player" must exist.
				if ((itemSelected_v == _nome) && (itens_v[i].GetComponent<tags>()) && (itens_v[i].GetComponent<tags>().compareTag_f ("choiceLook")) && looksData.getSaveForNum_f (PlayerPrefs.GetInt ("waitSkin")) == 1 ) {
					if(itens_v[i].name == "button0"){
						GetComponent<cancelMenu>().action_f();
						mainData_s.saveSkin_f( PlayerPrefs.GetInt("waitSkin") );
						mainData_s.loadSkin_f();
						GameObject.FindWithTag("Player").GetComponent<looks>().enableSkin_f( mainData_s.getSkin_f(), 0 );
						Instantiate (audioConfirm_v);
					}

					if(itens_v[i].name == "button1"){
						GetComponent<cancelMenu>().action_f();
						mainData_s.saveSkin_f( PlayerPrefs.GetInt("waitSkin") );
						mainData_s.loadSkin_f();
						GameObject.FindWithTag("Player").GetComponent<looks>().enableSkin_f( mainData_s.getSkin_f(), 1 );
						Instantiate (audioConfirm_v);
					}
				} 
				// Stores this item's myNum under "waitSkin" so the "choiceLook" branch applies
				// that skin. "altLook" opens slot 1 and "looks" opens slot 0, and each one
				// returns.
				if ((itemSelected_v == _nome) && (itens_v[i].GetComponent<tags>()) && (itens_v[i].GetComponent<tags>().compareTag_f ("altLook")) ) {
					this.enabled = false;
					activeOnClick_v[1].active = true;
					PlayerPrefs.SetInt("waitSkin", itens_v[i].GetComponent<myNum>().getMyNum_f ());
					Instantiate (audioSelect_v);
					return;
				} 
				if ((itemSelected_v == _nome) && (itens_v[i].GetComponent<tags>()) && (itens_v[i].GetComponent<tags>().compareTag_f ("looks")) ) {
					this.enabled = false;
					activeOnClick_v[0].active = true;
					PlayerPrefs.SetInt("waitSkin", itens_v[i].GetComponent<myNum>().getMyNum_f ());
					Instantiate (audioSelect_v);
					return;
				} 
				if ((itemSelected_v == _nome) && (itens_v[i].GetComponent<tags>()) && (itens_v[i].GetComponent<tags>().compareTag_f ("skill")) ) {
					// Passes the caller's mainNum_v rather than the loop index i, so the caller's
					// index must point at the same skill item.
					configBuyButton_f(mainNum_v);
					return;
				} 
				if ((itemSelected_v == itens_v[i].gameObject.name) && (itens_v[i].GetComponent<tags>()) && itens_v[i].GetComponent<tags>().compareTag_f ("label") ) {
					// Switches the label straight away on "Select", without the 0.1 s block used
					// by mudaAba_f.
					controleDeAbas_s.changeLabel_f (itens_v[i].GetComponent<myNum>().getMyNum_f());
					itemSelected_v = selecaoPadrao_v;
					return;
				}

				// Each of the four names opens its subMenus. Any other "optionItem" name still
				// returns without doing anything.
				if ((itemSelected_v == _nome) && (itens_v[i].GetComponent<tags>()) && itens_v[i].GetComponent<tags>().compareTag_f ("optionItem") ) {
					if(itemSelected_v == "Controls"){
						itens_v[i].GetComponent<subMenus>().action_f ();
						Instantiate (audioSelect_v);
					}
					if(itemSelected_v == "Sound"){
						itens_v[i].GetComponent<subMenus>().action_f ();
						Instantiate (audioSelect_v);
					}
					if(itemSelected_v == "Language"){
						itens_v[i].GetComponent<subMenus>().action_f ();
						Instantiate (audioSelect_v);
					}
					if(itemSelected_v == "Graphics"){
						itens_v[i].GetComponent<subMenus>().action_f ();
						Instantiate (audioSelect_v);
					}
					return;
				} 
				// The window and full choices save and apply right away. "Yes" commits the
				// temporary resolution. "No" stops the countdown, which is assumed to be on
				// itens_v[0], and resets the temporary size through setTempRs_f.
				if ((itemSelected_v == _nome) && (itens_v[i].GetComponent<tags>()) && itens_v[i].GetComponent<tags>().compareTag_f ("graphics") ) {

					GameObject temp = null;
					applyResolution actionAplyResolution = null;
					if(itemSelected_v == "window"){
						// "window" stores fullscreen flag 0 and "full" stores flag 1. Both apply
						// the stored resolution through a fresh GameObject named
						// "applyResolution".
						changeSpriteSelect_f(0);
						Instantiate (audioConfirm_v);
						mainData.setFullScreen_f(0);
						temp = new GameObject("applyResolution");
						actionAplyResolution = temp.gameObject.AddComponent<applyResolution>();
						actionAplyResolution.action_f(mainData.getRx_f(), mainData.getRy_f(), mainData.getFullScreen_f(), 0, true);
						mainData.saveFullScreen_f();
					}
					if(itemSelected_v == "full"){
						changeSpriteSelect_f(1);
						Instantiate (audioConfirm_v);
						mainData.setFullScreen_f(1);
						temp = new GameObject("applyResolution");
						actionAplyResolution = temp.gameObject.AddComponent<applyResolution>();
						actionAplyResolution.action_f(mainData.getRx_f(), mainData.getRy_f(), mainData.getFullScreen_f(), 0, true);
						mainData.saveFullScreen_f();
					}
					if(itemSelected_v == "resolution" || itemSelected_v == "quality"){
						// "resolution" and "quality" open their own submenus.
						itens_v[i].GetComponent<subMenus>().action_f ();
						Instantiate (audioConfirm_v);
					}
					if(itemSelected_v == "Yes"){
						mainData.applyResolution_f();
						temp = new GameObject("applyResolution");
						actionAplyResolution = temp.gameObject.AddComponent<applyResolution>();
						actionAplyResolution.action_f(mainData.getTempRx_f(), mainData.getTempRy_f(), mainData.getFullScreen_f(), 0, true);
						mainData.saveResolution_f();
						Instantiate (audioConfirm_v);
						GetComponent<cancelMenu>().action_f();
					}
					if(itemSelected_v == "No"){
						Instantiate (audioCancel_v);
						itens_v[0].GetComponent<countDown>().endTime_f();
						mainData.setTempRs_f(mainData.getRx_f(), mainData.getRy_f());
						GetComponent<cancelMenu>().action_f();
					}
					return;
				} 
				if ((itemSelected_v == _nome) && (itens_v[i].GetComponent<tags>()) && itens_v[i].GetComponent<tags>().compareTag_f ("input") ) {
					// The item needs a child "txt" with Text. That Text, the item name and this
					// menu go to mainChangeController on this object.
					Text txt_Text = itens_v[i].transform.Find("txt").GetComponent<Text> ();
					GetComponent<mainChangeController> ().actionChange_f (txt_Text, _nome, this);
					return;
				} 
				if ((itemSelected_v == _nome) && (itens_v[i].GetComponent<tags>()) && (itens_v[i].GetComponent<tags>().compareTag_f ("mainMenuItem")) ) {
					switch(_nome){
					// Each case below sets the mode, scene or save data it needs, then shows
					// panels. Most cases also disable this menu.
					case "Play":
						cenaModeChoise_v = "gamePlay";
						mainData.setMode_f(2);
						activeOnClick_v[0].active = true;
						activeOnClick_v[1].active = true;
						this.enabled = false;
						break;
					case "Option":
						activeOnClick_v[1].active = true;
						activeOnClick_v[2].active = true;
						activeOnClick_v[3].active = true;
						this.enabled = false;
						break;
					case "Extras":
						activeOnClick_v[1].active = true;
						activeOnClick_v[4].active = true;
						this.enabled = false;
						break;
					case "Exit":
						Application.Quit();
						break;
					case "Achievments":
						activeOnClick_v[1].active = true;
						this.enabled = false;
						break;
					case "Credits":
						activeOnClick_v[2].active = true;
						this.enabled = false;
						break;
					case "Replay":
						GameObject.FindWithTag("startGame").GetComponent<startGame>().replayVideo_f();
						this.enabled = false;
						break;
					case "Instructions":
						activeOnClick_v[0].active = true;
						this.enabled = false;
						break;
					// activeOnClick_f(true) turns on every slot and copies cenaModeChoise_v into
					// any controleDeMenu among them, so the difficulty menu that opens later loads
					// this scene.
					case "waveNucleo":
						cenaModeChoise_v = "gamePlayNucleo";
						mainData.setMode_f(2);
						activeOnClick_f(true);
						this.enabled = false;
						break;
					case "waveMode":
						cenaModeChoise_v = "gamePlay";
						mainData.setMode_f(2);
						activeOnClick_f(true);
						this.enabled = false;
						break;
					// Mode 1 loads its scene at once, without a difficulty menu.
					case "testMode":
						mainData.setMode_f(1);
						changeLevelFade_f("gamePlay");
						break;
					case "testNucleo":
						mainData.setMode_f(1);
						changeLevelFade_f("gamePlayNucleo");
						break;
					// Time.timeScale is reset to 1 before the fade starts. "easy" forces
					// time-trial and hardcore off, both the temporary and the stored flags.
					// "normal" and "hard" instead copy the temporary flags toggled by "HardCore"
					// and "TimeTrial" into the stored ones.
					case "easy":
						this.enabled = false;
						Time.timeScale = 1;
						changeLevelFade_f(cenaModeChoise_v);
						mainData_s.deleteData_f();
						mainData.setDifficulty_f(0);
						mainData.saveDificulty_f();
						mainData.criarGravacao_f();
						mainData.setTimeTrialModeTemp_f(false);
						mainData.setHardCoreModeTemp_f(false);
						mainData.setTimeTrialMode_f(false);
						mainData.setHardCoreMode_f(false);
						break;
					case "normal":
						this.enabled = false;
						Time.timeScale = 1;
						changeLevelFade_f(cenaModeChoise_v);
						mainData_s.deleteData_f();
						mainData.setDifficulty_f(1);
						mainData.saveDificulty_f();
						mainData.criarGravacao_f();
						mainData.setTimeTrialMode_f (mainData.getTimeTrialModeTemp_f());
						mainData.setHardCoreMode_f (mainData.getHardCoreModeTemp_f());
						break;
					case "hard":
						this.enabled = false;
						Time.timeScale = 1;
						changeLevelFade_f(cenaModeChoise_v);
						mainData_s.deleteData_f();
						mainData.setDifficulty_f(2);
						mainData.saveDificulty_f();
						mainData.criarGravacao_f();
						mainData.setTimeTrialMode_f (mainData.getTimeTrialModeTemp_f());
						mainData.setHardCoreMode_f (mainData.getHardCoreModeTemp_f());
						break;
					case "Newgame":
						// Opens slot 0 when getGravacao_f returns 1, and slot 1 for any other
						// value.
						if(mainData.getGravacao_f() == 1){
							activeOnClick_v[0].active = true;
						}else{
							activeOnClick_v[1].active = true;
						}
						break;
					case "Continue":
						Instantiate (audioConfirm_v);
						mainData.loadDificulty_f();
						// A saved part of 0 loads "gamePlay". Any other value loads
						// "gamePlayNucleo".
						if(mainData.getSavePartGame_f() == 0){
							changeLevelFade_f("gamePlay");
						}else{
							changeLevelFade_f("gamePlayNucleo");
						}
						break;
					case "Yes":
						Instantiate (audioConfirm_v);
						activeOnClick_v[0].active = true;
						break;
					case "No":
						GetComponent<cancelMenu>().action_f();
						break;
					case "HardCore":
						// The current state of the "point" image decides the flip. The image and
						// the temporary flag must therefore start in agreement, or they stay
						// inverted.
						if(itens_v[i].transform.Find("point").GetComponent<Image>().enabled){
							itens_v[i].transform.Find("point").GetComponent<Image>().enabled = false;
							mainData.setHardCoreModeTemp_f(false);
						}else{
							itens_v[i].transform.Find("point").GetComponent<Image>().enabled = true;
							mainData.setHardCoreModeTemp_f(true);
						}
						break;
					case "TimeTrial":
						if(itens_v[i].transform.Find("point").GetComponent<Image>().enabled){
							itens_v[i].transform.Find("point").GetComponent<Image>().enabled = false;
							mainData.setTimeTrialModeTemp_f(false);
						}else{
							itens_v[i].transform.Find("point").GetComponent<Image>().enabled = true;
							mainData.setTimeTrialModeTemp_f(true);
						}
						break;
					case "SkipSong":
						// Needs the musicPlayRandom_s found in Awake.
						musicPlayRandom_s.playRandom_f();
						Instantiate (audioConfirm_v);
						break;
					}
					// Returns after any "mainMenuItem", including a name that no case matches.
					return;
				} 
			}
			
			// Reached only when no branch above returned. mainNum_v must be a valid index into
			// itens_v.
			GameObject obj = itens_v[mainNum_v].gameObject;
			switch(itemSelected_v){
			case "Cancel":
				// Runs the item's own click actions, re-enables the menu that opened this prompt
				// and restores the dimmed images.
				obj.GetComponent<itemControle> ().actionOnClickActives_f();
				acriveOtherControleMenu_s.enabled = true;
				Instantiate (audioCancel_v);
				changeColorImagesOnClick_f( new Color(1,1,1,1) );
				break;
			case "Upgrade":
				// itemObjservado_v was set by propostaDeCompra_f. "+Resistance" runs
				// propostaCompraResist (checkChild_f(5), then waitInative_f(30, ...)) and disables
				// this prompt. Other items run the click actions directly.
				if(itemObjservado_v.name == "+Resistance"){
					propostaCompra_v.GetComponent<propostaCompraResist>().checkChild_f(5);
					propostaCompra_v.GetComponent<propostaCompraResist>().waitInative_f(30,obj.GetComponent<itemControle> ());
					this.enabled = false;
				}else{
					obj.GetComponent<itemControle> ().actionOnClickActives_f();
				}
				acriveOtherControleMenu_s.enabled = true;
				// The price is parsed from the item's "txtPreco" text with int.Parse, so that text
				// must hold a plain integer.
				main_s.GetComponent<compraSkill>().compraSkill_f(itemObjservado_v.gameObject, int.Parse(itemObjservado_v.transform.Find("txtPreco").GetComponent<Text>().text) );
				itemSelected_v = selecaoPadrao_v;
				Instantiate (audioConfirm_v);
				changeColorImagesOnClick_f( new Color(1,1,1,1) );
				break;
			}
		}
	}

	/// <summary>
	/// Called by activeOnClick_f so that child menus inherit the chosen scene.
	/// </summary>
	public void setCenaModeChoise_f( string evt ){
		cenaModeChoise_v = evt;
	}
	
	private void changeColorImagesOnClick_f(Color cor){
		for (int i = 0; i < changeColorImageOnclick_v.Length; i ++) {
			if(changeColorImageOnclick_v[i]){
				changeColorImageOnclick_v[i].color = cor;
			}
		}
	}

	/// <summary>
	/// Sets every slot to evt, so every entry must be non-null. Slots that carry controleDeMenu
	/// also receive the current cenaModeChoise_v.
	/// </summary>
	private void activeOnClick_f(bool evt){
		for (int i = 0; i < activeOnClick_v.Length; i ++) {
			activeOnClick_v[i].gameObject.active = evt;
			if(activeOnClick_v[i].GetComponent<controleDeMenu>()){
				activeOnClick_v[i].GetComponent<controleDeMenu>().setCenaModeChoise_f(cenaModeChoise_v);
			}
		}
	}
	
	/// <summary>
	/// Example: with a price of "300" and getMp_f returning 250, the prompt's "Upgrade" gets its
	/// "dark" child shown and inativo_v set. With 400 and the item not yet bought, "Upgrade" is
	/// left usable. An item already bought is darkened at any balance.
	/// </summary>
	private void configBuyButton_f(int mainNum_v){
		GameObject obj = itens_v[mainNum_v].gameObject;
		int precoSkill = int.Parse(obj.transform.Find("txtPreco").GetComponent<Text>().text);
		int carteira = main_s.getMp_f();

		if(obj.name == "+Resistance"){
			propostaCompra_v = propostaCompra2_v;
		}else{
			propostaCompra_v = propostaCompra1_v;
		}

		// If slot 0 holds one of the two prompts, it is replaced by the prompt picked above, so
		// only that prompt is switched on.
		if(activeOnClick_v[0].name == "propostaCompra" || activeOnClick_v[0].name == "propostaCompra2"){
			activeOnClick_v[0] = propostaCompra_v;
		}


		activeOnClick_f (true);
		changeColorImagesOnClick_f( new Color(0.5f,0.5f,0.5f,1));
		itemControle itemUpgrade = propostaCompra_v.transform.Find("Upgrade").GetComponent<itemControle>();
		if(carteira < precoSkill || obj.GetComponent<checkItemPosse>().getItemComprado_f()){
			itemUpgrade.transform.Find("dark").gameObject.active = true;
			itemUpgrade.inativo_v = true;
		}else{
			itemUpgrade.transform.Find("dark").gameObject.active = false;
			itemUpgrade.inativo_v = false;
		}
		this.enabled = false;
		propostaCompra_v.GetComponent<controleDeMenu>().propostaDeCompra_f(precoSkill, carteira, obj);
	}
	/// <summary>
	/// Skill item the prompt currently shows. It is set by propostaDeCompra_f and read by
	/// "Upgrade".
	/// </summary>
	public GameObject itemObjservado_v;
	
	/// <summary>
	/// Runs on the prompt instance. For an item not yet bought, it writes the price at size 80 in
	/// white. For an item already bought, it greys the mp, espacoPreco and price colours to 0.4 at
	/// size 65 and leaves the price text as it was. It then plays the select sound and fills the
	/// description.
	/// </summary>
	public void propostaDeCompra_f(int preco, int carteira, GameObject item){
		Text txtPreco = transform.Find("txtPreco").GetComponent<Text>();
		itemObjservado_v = item;
		if(!itemObjservado_v.GetComponent<checkItemPosse>().getItemComprado_f()){
			txtPreco.text = string.Empty + preco.ToString();
			txtPreco.fontSize = 80;
			transform.Find("mp").GetComponent<Image>().color = new Color(1,1,1,1);
			transform.Find("espacoPreco").GetComponent<Image>().color = new Color(1,1,1,1);
			txtPreco.GetComponent<Text>().color = new Color(1,1,1,1);
		}else{
			transform.Find("mp").GetComponent<Image>().color = new Color(0.4f,0.4f,0.4f,1);
			transform.Find("espacoPreco").GetComponent<Image>().color = new Color(0.4f,0.4f,0.4f,1);
			txtPreco.GetComponent<Text>().color = new Color(0.4f,0.4f,0.4f,1);
			txtPreco.fontSize = 65;
		}
		Instantiate (audioSelect_v);

		Text txtDescription = transform.Find("txtDescription").GetComponent<Text>();
		// The description is picked by item name and getIdioma_f. A name or language with no
		// branch leaves the previous text in place.
		if(item.name == "+Attack"){
			if(mainData.getIdioma_f() == "English"){
				txtDescription.text = "One powerful attack is added to your combos!";
			}
			if(mainData.getIdioma_f() == "Portugues"){
				txtDescription.text = "Um poderoso ataque é\nadicionado aos seus combos!";
			}
			if(mainData.getIdioma_f() == "Espanhol"){
				txtDescription.text = "¡Un poderoso ataque se agrega a tus combos!";
			}
			if(mainData.getIdioma_f() == "Alemao"){
				txtDescription.text = "Eine mächtige Attacke\nist zu deinen Combos hinzugefügt!";
			}
			if(mainData.getIdioma_f() == "Russo"){
				txtDescription.text = "К вашим комбинациям добавляется\nодна мощная атака!";
			}
			if(mainData.getIdioma_f() == "Frances"){
				txtDescription.text = "Une attaque puissante s’ajoute à vos combos!";
			}
		}
		if(item.name == "++Attack"){
			if(mainData.getIdioma_f() == "English"){
				txtDescription.text = "One more EXTRA-powerful attack is added to your combos!";
			}
			if(mainData.getIdioma_f() == "Portugues"){
				txtDescription.text = "Mais um EXTRA-poderoso ataque\né adicionado aos seus combos!";
			}
			if(mainData.getIdioma_f() == "Espanhol"){
				txtDescription.text = "¡Un ataque más de fuerza EXTRA-potente\nse agrega a tus combos!";
			}
			if(mainData.getIdioma_f() == "Alemao"){
				txtDescription.text = "Eine weitere SUPER-mächtige Attacke\nist zu deinen Combos hinzugefügt!";
			}
			if(mainData.getIdioma_f() == "Russo"){
				txtDescription.text = "К вашим комбинациям добавляется\nодна СУПЕР-мощная атака!";
			}
			if(mainData.getIdioma_f() == "Frances"){
				txtDescription.text = "Une attaque EXTRA-puissante s’ajoute à vos combos!";
			}
		}
		if(item.name == "Stomp"){
			// The "Stomp" text depends on the mainData_s instance, which must be assigned on the
			// prompt. A value of 0 picks one text, 1 or more picks the other, and a negative value
			// changes nothing.
			if(mainData_s.getSmashDiagonal_f() == 0){
				if(mainData.getIdioma_f() == "English"){
					txtDescription.text = "Add a smashing attack to your arsenal!\n\nPress <color=#23ECFE>Jump</color><color=#ffffff> on air </color>to perform a <color=#ffffff> dive punch</color>\ntowards the ground.";
				}
				if(mainData.getIdioma_f() == "Portugues"){
					txtDescription.text = "Adiciona um ataque esmagador ao seu arsenal!\n\nAperte <color=#23ECFE>Pulo</color> <color=#ffffff>no ar</color> para\nsocar em direção ao chão.";
				}
				if(mainData.getIdioma_f() == "Espanhol"){
					txtDescription.text = "¡Añade un ataque aplastante a tu arsenal!\n\nPresione <color=#23ECFE>Saltar</color><color=#ffffff> en el aire </color>para realizar un <color=#ffffff>\ngolpe de buceo</color>hacia al suelo.";
				}
				if(mainData.getIdioma_f() == "Alemao"){
					txtDescription.text = "Fügt ein Stampfenattacke zu deinem Arsenal hinzu!\n\nDrücke <color=#23ECFE>Jump</color> während<color=#ffffff> in der Luft </color>,\num einen  <color=#ffffff>tauchenden Hieb</color>dürchzuführen.";
				}
				if(mainData.getIdioma_f() == "Russo"){
					txtDescription.text = "Добавляет в ваш арсенал разрушительную атаку!\n\nНажмите <color=#23ECFE>«Прыжок»</color><color=#ffffff> в воздухе</color>,\nчтобы <color=#ffffff> совершить рывок</color> вниз с ударом.";
				}
				if(mainData.getIdioma_f() == "Frances"){
					txtDescription.text = "Ajoute une attaque destructrice dans votre arsenal!\n\nAppuyez sur <color=#23ECFE>Sauter</color><color=#ffffff> en l’air </color>afin de faire une <color=#ffffff>\nattaque aérienne</color> en descendant au sol.";
				}
			}
			if(mainData_s.getSmashDiagonal_f() >= 1){
				if(mainData.getIdioma_f() == "English"){
					txtDescription.text = "The<color=#ffffff> Stomp Attack </color> will move diagonally\nto <color=#23ECFE> Left </color> or <color=#23ECFE> Right</color>, if either direction\nis pressed when doing the move.";
				}
				if(mainData.getIdioma_f() == "Portugues"){
					txtDescription.text = "O <color=#ffffff>Stomp</color> se move para <color=#23ECFE>Esquerda</color> ou\n<color=#23ECFE>Direita</color> caso uma dessas direções seja\npressionada ao se acionar o ataque.";
				}
				if(mainData.getIdioma_f() == "Espanhol"){
					txtDescription.text = "El<color=#ffffff> Ataque Stomp</color> se moverá diagonalmente\na <color=#23ECFE> Izquierda </color> o <color=#23ECFE> Derecha</color>, si se pulsa\ncualquier dirección al hacer el movimiento.";
				}
				if(mainData.getIdioma_f() == "Alemao"){
					txtDescription.text = "Die<color=#ffffff> Stomp Attacke </color> wird diagonal nach\n<color=#23ECFE> Links </color> oder <color=#23ECFE> Rechts</color> durchgeführt, falls eine von\ndiesen Richtungen beim Stampfen gedrückt wird.";
				}
				if(mainData.getIdioma_f() == "Russo"){
					txtDescription.text = "<color=#ffffff> Удар </color> при котором персонаж движется по\nдиагонали <color=#23ECFE> влево </color> или <color=#23ECFE> вправо</color> в зависимости\nот выбранного направления.";
				}
				if(mainData.getIdioma_f() == "Frances"){
					txtDescription.text = "L’<color=#ffffff>Attaque Stomp</color> se dirigera à<color=#23ECFE> Droite </color> ou à <color=#23ECFE> Gauche</color>\nsi l’une des directions sera utilisée.";
				}
			}
		}
		if(item.name == "+Stomp"){
			if(mainData.getIdioma_f() == "English"){
				txtDescription.text = "More destructive verson of the Stomp.\nPress and<color=#ffffff> HOLD </color><color=#23ECFE> Jump </color>on air\nto <color=#ffffff> start charging </color> it!";
			}
			if(mainData.getIdioma_f() == "Portugues"){
				txtDescription.text = "Versão mais destrutiva do Stomp.\nMantenha pressionado <color=#23ECFE>Pulo</color> no ar\n<color=#ffffff>para começar a carregá-lo</color>.";
			}
			if(mainData.getIdioma_f() == "Espanhol"){
				txtDescription.text = "";
			}
			if(mainData.getIdioma_f() == "Alemao"){
				txtDescription.text = "Eine stärkere Version vom Stomp.\nDrücke und<color=#ffffff> HALTE </color><color=#23ECFE>Sprung </color>in der Luft,\num diese Attacke<color=#ffffff> durchzuführen</color>!";
			}
			if(mainData.getIdioma_f() == "Russo"){
				txtDescription.text = "MБолее разрушительная версия «Удара».\nНажмите и<color=#ffffff> УДЕРЖИВАЙТЕ </color><color=#23ECFE> «Прыжок» </color>\nв воздухе, чтобы <color=#ffffff>начать заряжать </color>атаку!";
			}
			if(mainData.getIdioma_f() == "Frances"){
				txtDescription.text = "More destructive verson of the Stomp.\nPress and<color=#ffffff> HOLD </color><color=#23ECFE> Jump </color>on air\nto <color=#ffffff> start charging </color> it";
			}
		}
		if(item.name == "Throw"){
			if(mainData.getIdioma_f() == "English"){
				txtDescription.text = "A strong attack that will throw enemies far!\nPress and <color=#ffffff>HOLD</color> <color=#23ECFE>Attack</color> button and\n<color=#ffffff> let it go </color>to release the flerce punch.";
			}
			if(mainData.getIdioma_f() == "Portugues"){
				txtDescription.text = "Uma pancada que joga os inimigos longe!\n<color=#ffffff>Mantenha pressionado</color> <color=#23ECFE>Ataque</color> por um\ninstante, depois o solte para acionar o golpe.";
			}
			if(mainData.getIdioma_f() == "Espanhol"){
				txtDescription.text = "";
			}
			if(mainData.getIdioma_f() == "Alemao"){
				txtDescription.text = "Eine starke Attacke, um die Gegner weit zu werfen!\nDrücke und <color=#ffffff>HALTE</color> <color=#23ECFE>Attacke-Knopf</color>,\num einen heftigen Wurd zu machen.";
			}
			if(mainData.getIdioma_f() == "Russo"){
				txtDescription.text = "AСильная атака, с помощью которой можно далеко отбрасывать врагов!\nНажмите и <color=#ffffff>УДЕРЖИВАЙТЕ</color> кнопку <color=#23ECFE>«Атака»</color>, а затем\n<color=#ffffff> отпустите ее</color>, чтобы выполнить мощный удар.";
			}
			if(mainData.getIdioma_f() == "Frances"){
				txtDescription.text = "Une attaque puissante projettera vos ennemis bien loin!\nAppuyez et <color=#ffffff>MAINTENEZ</color> la touche <color=#23ECFE>Attaquer</color> et\n<color=#ffffff> relâchez-la </color>afin de donner un coup de poing féroce.";
			}
		}
		if(item.name == "+Throw"){
			if(mainData.getIdioma_f() == "English"){
				txtDescription.text = "More destructive version of the Throw.\n<color=#ffffff>HOLD</color> <color=#23ECFE>Attack</color> Butto<color=#ffffff> longer </color>\nto <color=#ffffff>start charging</color> it.";
			}
			if(mainData.getIdioma_f() == "Portugues"){
				txtDescription.text = "Versão mais destrutiva do Throw.\nMantenha <color=#23ECFE>Ataque</color> pressionado <color=#ffffff>por mais tempo</color>\npara começar a carregá-lo.";
			}
			if(mainData.getIdioma_f() == "Espanhol"){
				txtDescription.text = "";
			}
			if(mainData.getIdioma_f() == "Alemao"){
				txtDescription.text = "Mächtigere Version vom Throw.\n<color=#ffffff>Halte</color> <color=#23ECFE>Attacke-Knopf</color><color=#ffffff> länger </color>\n, um diese Attacke <color=#ffffff>aufzuladen</color>.";
			}
			if(mainData.getIdioma_f() == "Russo"){
				txtDescription.text = "Более разрушительная версия «Броска».\n<color=#ffffff>Дольше удерживайте</color> кнопку <color=#23ECFE>«Атака»</color>,\nчтобы начать его <color=#ffffff>заряжать</color>.";
			}
			if(mainData.getIdioma_f() == "Frances"){
				txtDescription.text = "Version plus destructive de la Throw.\n<color=#ffffff>Maintenez</color> la touche <color=#23ECFE>Attaquer</color><color=#ffffff> plus longtemps </color>\nafin de <color=#ffffff>commencer à charger</color> le pouvoir.";
			}
		}
		if(item.name == "+Power-Up"){
			if(mainData.getIdioma_f() == "English"){
				txtDescription.text = "Power-Ups last longer!";
			}
			if(mainData.getIdioma_f() == "Portugues"){
				txtDescription.text = "Power-Ups duram mais tempo!";
			}
			if(mainData.getIdioma_f() == "Espanhol"){
				txtDescription.text = "¡Los Encender  duran más!";
			}
			if(mainData.getIdioma_f() == "Alemao"){
				txtDescription.text = "Power-Ups dauern länger!";
			}
			if(mainData.getIdioma_f() == "Russo"){
				txtDescription.text = "Усиления длятся дольше!";
			}
			if(mainData.getIdioma_f() == "Frances"){
				txtDescription.text = "Les Pouvoirs durent plus longtemps!";
			}
		}
		if(item.name == "+Invencibility"){
			// Also resets propostaCompra_v on this prompt, as configBuyButton_f does for the
			// calling menu.
			propostaCompra_v = propostaCompra1_v;
			if(mainData.getIdioma_f() == "English"){
				txtDescription.text = "Invincibility after getting hit lasts a bit longer!";
			}
			if(mainData.getIdioma_f() == "Portugues"){
				txtDescription.text = "Invencibilidade após ser atingido\ndura mais tempo!";
			}
			if(mainData.getIdioma_f() == "Espanhol"){
				txtDescription.text = "¡La invencibilidad después de recibir un golpe dura un poco más!";
			}
			if(mainData.getIdioma_f() == "Alemao"){
				txtDescription.text = "Die Unbesiegbarkeit nach dem bekommten Hieb dauert länger!";
			}
			if(mainData.getIdioma_f() == "Russo"){
				txtDescription.text = "Неуязвимость после получения урона длится дольше!";
			}
			if(mainData.getIdioma_f() == "Frances"){
				txtDescription.text = "L’invincibilité dure un peu plus longtemps après avoir subît un coup!";
			}
		}
		if(item.name == "+Resistance"){
			propostaCompra_v = propostaCompra2_v;
			if(mainData.getIdioma_f () == "English"){
				txtDescription.text = "Each <color=#ffffff>slot</color> of this Upgrade makes\none <color=#ffffff> Life Point </color>more resistant.";
			}
			if(mainData.getIdioma_f () == "Portugues"){
				txtDescription.text = "Torna um  <color=#ffffff>Ponto de Vida</color> mais resistente\ncada vez que se adquire esse Upgrade.";
			}
			if(mainData.getIdioma_f () == "Espanhol"){
				txtDescription.text = "Cada <color=#ffffff>ranura</color> de esta Actualización hace\nque cada <color=#ffffff>Punto de Vida </color>sea más resistente.";
			}
			if(mainData.getIdioma_f () == "Alemao"){
				txtDescription.text = "Jeder <color=#ffffff>Grad</color> von diesem Upgrade\nmacht deine <color=#ffffff>Lebenspunkte </color>stärker.";
			}
			if(mainData.getIdioma_f () == "Russo"){
				txtDescription.text = "Каждая <color=#ffffff>ячейка</color> этого улучшения\nукрепляет одно <color=#ffffff>очко жизни</color>.";
			}
			if(mainData.getIdioma_f () == "Frances"){
				txtDescription.text = "Toute <color=#ffffff>case</color> de cette Amélioration rend\nchaque <color=#ffffff>Point de Vie </color>plus résistant.";
			}
		}
		if(item.name == "HyperCombo"){
			if(mainData.getIdioma_f() == "English"){
				txtDescription.text = "Effect from<color=#ffffff> +Throw </color>and<color=#ffffff> +Stomp </color>\nare added to your normal attacks to create the ultimate combo!";
			}
			if(mainData.getIdioma_f() == "Portugues"){
				txtDescription.text = "Efeitos do <color=#ffffff>+Throw</color> e <color=#ffffff>+Stomp</color> são\nadicionados aos seus ataques normais\npara criar o mais poderoso combo!";
			}
			if(mainData.getIdioma_f() == "Espanhol"){
				txtDescription.text = "";
			}
			if(mainData.getIdioma_f() == "Alemao"){
				txtDescription.text = "";
			}
			if(mainData.getIdioma_f() == "Russo"){
				txtDescription.text = "";
			}
			if(mainData.getIdioma_f() == "Frances"){
				txtDescription.text = "";
			}
		}
		if(item.name == "AirDash"){
			if(mainData.getIdioma_f() == "English"){
				txtDescription.text = "You can Dash <color=#ffffff>on air</color>!";
			}
			if(mainData.getIdioma_f() == "Portugues"){
				txtDescription.text = "Permite acionar o Dash <color=#ffffff>no ar</color>!";
			}
			if(mainData.getIdioma_f() == "Espanhol"){
				txtDescription.text = "¡Tú puedes  arrojar <color=#ffffff>en el aire</color>!";
			}
			if(mainData.getIdioma_f() == "Alemao"){
				txtDescription.text = "Jetzt kannst du auch <color=#ffffff>in Luft</color> einen Aufschlag durchführen!";
			}
			if(mainData.getIdioma_f() == "Russo"){
				txtDescription.text = "Можно совершать рывок <color=#ffffff>в воздухе</color>!";
			}
			if(mainData.getIdioma_f() == "Frances"){
				txtDescription.text = "Vous pouvez sprinter <color=#ffffff>en l’air</color>!";
			}
		}
		
	}
}
