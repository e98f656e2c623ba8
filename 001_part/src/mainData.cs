/*
 * Keeps the player's settings and progress in memory and mirrors most of them to PlayerPrefs:
 * skill levels, key bindings, display options, language, life values and counters. Static fields
 * are shared by every instance and survive scene changes. Instance fields live on this component
 * and persist only through their save/load pairs. Most values follow one pattern: set in memory,
 * then save or load under a fixed key. The hard-core and time-trial getters instead reread
 * PlayerPrefs on every call. deleteData_f wipes PlayerPrefs but reads the settings it keeps
 * beforehand and writes them back afterwards.
 */
using UnityEngine;

public class mainData : MonoBehaviour {
	/// <summary>
	/// Only the value 1 marks the AirDash upgrade as owned, in loadDashAir_f and
	/// checkAllEnableNumUpgrades_f.
	/// </summary>
	public int dashAir_v = 0;
	public int speedEnableNum_v = 0;
	/// <summary>
	/// Levels run 0 to 3. Upgrades are marked cumulatively: 1 or more marks +Attack, 2 or more
	/// ++Attack, and 3 HyperCombo.
	/// </summary>
	public int attackEnableNum_v = 0;
	
	public int smashEnableNum_v = 0; 
	/// <summary>
	/// maxSkill_f sets this to 2, and only a value of 2 or more marks StompyDiag as owned.
	/// </summary>
	public int smashDiagonal_v = 0; //se for tambem diagonais

	public int strongEnableNum_v = 0;
	public int powerUpEnableNum_v = 0;
	public int invencibilityEnableNum_v = 0;
	
	/// <summary>
	/// Public and static, so every instance shares one value. It starts at 2 until
	/// loadResistencia_f or a skill call overwrites it. Each threshold of 1, 2 and 3 marks one
	/// resistance upgrade.
	/// </summary>
	public static int resistencia = 2;
	/// <summary>
	/// Saved and loaded together with resistencia under the key "child".
	/// </summary>
	private static int child = 0;

	/// <summary>
	/// getAtualPowerUpTime_f indexes this with powerUpEnableNum_v, so its length must exceed the
	/// highest level in use; maxSkill_f sets level 1, which needs two entries.
	/// </summary>
	public float[] powerUpTimes_v;
	public float[] speeds_v;
	public int[] attacks_v;
	public int[] smashs_v;
	public int[] strongs_v;
	/// <summary>
	/// Indexed by invencibilityEnableNum_v in getAtualInvencibility_f, so the same length rule
	/// applies.
	/// </summary>
	public float[] invencibilitys_v;
	/// <summary>
	/// Current life values; the two max fields are what the load methods and endGame_f reset them
	/// to.
	/// </summary>
	public int lifeEsfera_v = 8;
	public int lifeEsferaNucleo_v = 12;
	public int maxLifeEsfera_v = 8;
	public int maxLifeEsferaNucleo_v = 12;

	public string axisRightInterface_v = "Right";
	public string axisLeftInterface_v = "Left";

	/// <summary>
	/// Slot 7 of this array is rewritten from inputsKeyBoard_v[7] in getInputsKeyInterFace_f, so
	/// the three binding arrays are read index by index.
	/// </summary>
	public string[] inputsKeyInterFace_v  = new string[]{"Z","Escape","R","UpArrow","M","E","Space","Q"};//todos os keyps
	public string[] inputsKeyBoard_v = new string[]{"Z","Escape","R","UpArrow","M","E","Space","Q"};//todos os keyps
	public string[] inputsKeyJoypad_v = new string[]{"Joystick1Button2","Joystick1Button1","Joystick1Button3","Joystick1Button0",
		"Joystick1Button5","Joystick1Button7","Joystick1Button1","Joystick1Button4"};//todos os keyps
	public static string idioma_v = "English";
	
	private static string lastScenne_v;
	public string[] upgradesNames_v;
	public bool[] upgradesComprados_v;
	private static int singleButtonDash_v = 0;
	
	/// <summary>
	/// Held in memory; only saveMp_f and savePp_f write them to PlayerPrefs, while setMP_f and
	/// setPP_f do not.
	/// </summary>
	public int mp_v = 0;
	public float pp_v = 0;
	public bool waveModeStarted_v = false;
	private int backCurrent_v;
	private float positionX_bg1 = 0;
	private float positionX_bg2 = 0;
	
	private int numTexture_bg1 = 0;
	private int numTexture_bg2 = 0;
	private static int mode_v = 0;
	private static int difficulty_v = 0;

	/// <summary>
	/// Scratch value for getComboTypeEnableNum_f, reset to 0 on each call.
	/// </summary>
	private int retorno_v = 0;
	/// <summary>
	/// Only exactly 1 counts as full screen in getFullScreen_f; any other stored number means
	/// windowed.
	/// </summary>
	private static int fullScreen_v = 1;
	/// <summary>
	/// rX and rY hold the applied resolution, while rX_temp and rY_temp hold a pending choice until
	/// applyResolution_f copies it across.
	/// </summary>
	private static int rX = 800;
	private static int rY = 600;
	private static int rX_temp;
	private static int rY_temp;
	private static int graphicLevel_v = 0;
	
	private int skinNum_v;
	/// <summary>
	/// Caches that the getters overwrite from PlayerPrefs on every read.
	/// </summary>
	private static bool timeTrialMode_v = false;
	private static bool hardCoreMode_v = false;
	private static bool lastHitTumorDumal_v = false;//usada para saber se o golpeou o tumor dumal pela segunda vez
	private static bool ending_v;
	private static bool destroyAllEnemies_v;
	
	/// <summary>
	/// In-memory choices only; nothing in this class writes them to PlayerPrefs.
	/// </summary>
	private static bool timeTrialTemp_v = false;
	private static bool hardCoreTemp_v = false;
	
	/// <summary>
	/// getResolutions_f returns this array itself rather than a copy, so a caller that edits an
	/// element changes the list for every user.
	/// </summary>
	private static Vector2[] resolutions_v = new Vector2[]{
		new Vector2(512,384),
		new Vector2(640,480),
		new Vector2(800,600),
		new Vector2(1024,768),
		new Vector2(1152,864),
		new Vector2(1280,720),
		new Vector2(1280,960),
		new Vector2(1360,768),
		new Vector2(1366,768),
		new Vector2(1400,1050),
		new Vector2(1600,900),
		new Vector2(1920,1080),
	};
	
	public static Vector2[] getResolutions_f(){
		return resolutions_v;
	}
	
	public static void setDestroyAllEnemies_f(bool value){
		destroyAllEnemies_v = value;
	}
	
	public static bool getDestroyAllEnemies_f(){
		return destroyAllEnemies_v;
	}
	
	public static bool getEnding_f(){
		return ending_v;
	}
	
	public static void setEnding_f(bool value){
		ending_v = value;
	}
	
	
	public static bool getLastHitTumorDumal_f(){
		return lastHitTumorDumal_v;
	}
	
	public static void setLastHitTumorDumal_f(bool value){
		lastHitTumorDumal_v = value;
	}
	
	/// <summary>
	/// A missing key reads as 0, so anything other than a stored 1 gives false.
	/// </summary>
	public static bool getHardCoreMode_f(){
		bool retorno_l = false;
		if(PlayerPrefs.GetInt("hardCoreMode")==1){
			retorno_l = true;
		}
		hardCoreMode_v = retorno_l;
		return hardCoreMode_v;
	}
	
	public static void setHardCoreMode_f(bool evt){
		int retorno_l = 0;
		if(evt)	retorno_l = 1;
		PlayerPrefs.SetInt("hardCoreMode",retorno_l);
		hardCoreMode_v = evt;
	}
	
	
	/// <summary>
	/// The key "timeTriallMode" must be spelled the same way here and in setTimeTrialMode_f for the
	/// value to round-trip.
	/// </summary>
	public static bool getTimeTrialMode_f(){
		bool retorno_l = false;
		if(PlayerPrefs.GetInt("timeTriallMode")==1){
			retorno_l = true;
		}
		timeTrialMode_v = retorno_l;
		return timeTrialMode_v;		
	}
	
	public static void setTimeTrialMode_f(bool evt){
		int retorno_l = 0;
		if(evt)	retorno_l = 1;
		PlayerPrefs.SetInt("timeTriallMode",retorno_l);
		timeTrialMode_v = evt;
	}
	
	public static void setTimeTrialModeTemp_f(bool evt){
		timeTrialTemp_v = evt;
	}
	
	public static bool getTimeTrialModeTemp_f(){
		return timeTrialTemp_v;
	}
	
	public static void setHardCoreModeTemp_f(bool evt){
		hardCoreTemp_v = evt;
	}
	
	public static bool getHardCoreModeTemp_f(){
		return hardCoreTemp_v;
	}
	
	public static int getLoadPrimeiroIdioma_f(){
		return PlayerPrefs.GetInt("primeiroIdioma");
	}
	
	public static void setSavePrimeiroIdioma_f(int evt){
		PlayerPrefs.SetInt("primeiroIdioma",evt);
	}
	
	public static int getGraphicLevel_f(){
		return graphicLevel_v;
	}
		
	public static void setGraphicLevel_f(int evt){
		graphicLevel_v = evt;
	}
	
	public static void saveGraphicLevel_f(){
		PlayerPrefs.SetInt("graphiclevel",graphicLevel_v);
	}
	
	public static void loadGraphicLevel_f(){
		graphicLevel_v = PlayerPrefs.GetInt("graphiclevel");
	}
	
	/// <summary>
	/// Commits the pending resolution in memory only; saveResolution_f is still needed to persist
	/// it. Example: after setTempRs_f(1280,720) and this call, getRx_f returns 1280.
	/// </summary>
	public static void applyResolution_f(){
		rX = rX_temp;
		rY = rY_temp;
	}
	
	public static bool getFullScreen_f(){
		if(fullScreen_v == 1){
			return true;
		}
		return false;
	}
	
	public static void setFullScreen_f(int evt){
		fullScreen_v = evt;
	}

	public static int getRx_f(){
		return rX;
	}
	
	public static int getRy_f(){
		return rY;
	}

	public static void setRs_f(int x,int y){
		rX = x;
		rY = y;
	}

	public static int getTempRx_f(){
		return rX_temp;
	}
	
	public static int getTempRy_f(){
		return rY_temp;
	}
	
	public static void setTempRs_f(int x,int y){
		rX_temp = x;
		rY_temp = y;
	}

	
	public static void saveResolution_f(){
		PlayerPrefs.SetInt("rX",rX);
		PlayerPrefs.SetInt("rY",rY);
	}
	
	/// <summary>
	/// Missing keys read as 0 and are replaced by the monitor's current resolution, then written
	/// back. Example: a first load on a 1920x1080 display stores 1920 and 1080.
	/// </summary>
	public static void loadResolution_f(){
		rX = PlayerPrefs.GetInt("rX");
		rY = PlayerPrefs.GetInt("rY");
		if(rX == 0)rX = Screen.currentResolution.width;
		if(rY == 0)rY = Screen.currentResolution.height;
		saveResolution_f();
	}
	
	public static void saveFullScreen_f(){
		PlayerPrefs.SetInt("fullScreen",fullScreen_v);
	}
	
	/// <summary>
	/// With no saved key this reads 0, which getFullScreen_f treats as windowed; loadInputs_f
	/// writes 1 on a first run.
	/// </summary>
	public static void loadFullScreen_f(){
		fullScreen_v = PlayerPrefs.GetInt("fullScreen");
	}
	
	public static int getDifficulty_f(){
		return difficulty_v;
	}

	public string getInputsKeyInterFace_f(int num){
		// Applies only to slot 7, and only when single-button dash is 1, the current binding is
		// longer than 4 characters and the saved interface string lacks "Bt". The binding is then
		// replaced by the keyboard one in memory only. Example: "Joystick1Button4" becomes the
		// keyboard value at index 7.
		if(num==7 && getSingleButtonDash_f()==1 && inputsKeyInterFace_v[num].Length>4 && !PlayerPrefs.GetString("interFaceKey_"+num).Contains("Bt")){
			setInputsKeyInterFace_f(num,getInputsKeyBoard_f(num));
		}
		return inputsKeyInterFace_v[num];
	}
	
	public string getInputsKeyJoypad_f(int num){
		return inputsKeyJoypad_v[num];
	}
	
	public string getInputsKeyBoard_f(int num){
		return inputsKeyBoard_v[num];
	}

	public void setInputsKeyInterFace_f(int num,string value){
		inputsKeyInterFace_v[num] = value;
	}

	public void setInputsKeyJoypad_f(int num,string value){
		inputsKeyJoypad_v[num] = value;
	}

	public void setInputsKeyBoard_f(int num,string value){
		inputsKeyBoard_v[num] = value;
	}
	
	public static void setDifficulty_f(int evt){
		difficulty_v = evt;
	}
	
	public static int getMode_f(){
		return mode_v;
	}
	
	public static void setMode_f(int evt){
		mode_v = evt;
	}
	
	public void setWaveModeStarted_f(bool evt){
		waveModeStarted_v = evt;
	}
	
	public bool getWaveModeStarted_f(){
		return waveModeStarted_v;
	}
	
	/// <summary>
	/// Also sets the static resistencia, so the change reaches every instance.
	/// </summary>
	public void maxSkill_f(){
		speedEnableNum_v = 1;
		attackEnableNum_v = 3;
		smashEnableNum_v = 2;
		strongEnableNum_v = 2;
		powerUpEnableNum_v = 1;
		invencibilityEnableNum_v = 1;
		resistencia = 3;
		dashAir_v = 1;
		smashDiagonal_v = 2;
	}
	
	public void minSkill(){
		speedEnableNum_v = 1;
		attackEnableNum_v = 0;
		smashEnableNum_v = 0;
		strongEnableNum_v = 0;
		powerUpEnableNum_v = 0;
		invencibilityEnableNum_v = 0;
		resistencia = 0;
		dashAir_v = 0;
		smashDiagonal_v = 0;
	}
	
	/// <summary>
	/// Compares the same fields maxSkill_f sets, except speedEnableNum_v. It returns true only when
	/// all eight match exactly.
	/// </summary>
	public bool returnMaxSill_f(){
		if(attackEnableNum_v == 3 && smashEnableNum_v == 2 &&
		   strongEnableNum_v == 2 && powerUpEnableNum_v == 1 && 
		   invencibilityEnableNum_v == 1 && resistencia == 3 && dashAir_v == 1 && smashDiagonal_v ==2){
			return true;
		}
		return false;
	}
	
	public void addSpeed_f(int evt){
		speedEnableNum_v = evt;
	}
	
	public void addAttack_f(int evt){
		attackEnableNum_v = evt;
	}

	public int getSmashEnableNum_f(){
		return smashEnableNum_v;
	}
	
	public int getSmashDiagonal_f(){
		return smashDiagonal_v;
	}
	
	public int getStrongEnableNum_f(){
		return strongEnableNum_v;
	}
	
	public int getSpeedEnableNum_f(){
		return speedEnableNum_v;
	}
	
	public int getDashAir_f(){
		return dashAir_v;
	}

	public void setSpeedEnableNum_f(int evt){
		speedEnableNum_v = evt;
	}
	
	public void setDashAir_f(int evt){
		dashAir_v = evt;
	}
	
	/// <summary>
	/// 0 selects attack, 1 smash and 2 strong; any other value returns 0. Example: evt 1 with
	/// smashEnableNum_v at 2 returns 2.
	/// </summary>
	public int getComboTypeEnableNum_f(int evt){
		retorno_v = 0;
		switch(evt){
		case 0:
			retorno_v = getAttackEnableNum_f();
			break;
		case 1:
			retorno_v = getSmashEnableNum_f();
			break;
		case 2:
			retorno_v = getStrongEnableNum_f();
			break;
		}
		return retorno_v;
	}
	
	public int getAttackEnableNum_f(){
		return attackEnableNum_v;
	}
	
	public void setSmashDiagonal_f(int evt){
		smashDiagonal_v = evt;
	}
	
	public void setAttackEnableNum_f(int evt){
		attackEnableNum_v = evt;
	}
	
	public static void setResistenciaNum_f(int evt){
		resistencia = evt;
	}	
	
	public static void setChildNum_f(int evt){
		child = evt;
	}		

	
	public static int getResistenciaNum_f(){
		return resistencia;
	}

	public static int getChildNum_f(){
		return child;
	}
	
	public float getEspecifcPowerUpTime_f(int evt){
		return powerUpTimes_v[evt];
	}
	
	public float getAtualPowerUpTime_f(){
		return powerUpTimes_v[powerUpEnableNum_v];
	}

	/// <summary>
	/// Returns the int level widened to float; the invincibility getter does the same.
	/// </summary>
	public float getPowerUpEnableNum_f(){
		return powerUpEnableNum_v;
	}
	
	public void setPowerUpEnableNum_f(int evt){
		powerUpEnableNum_v = evt;
	}
	
	public float getAtualInvencibility_f(){
		return invencibilitys_v[invencibilityEnableNum_v];
	}

	public float getInvencibilityEnableNum_f(){
		return invencibilityEnableNum_v;
	}
	
	public void setInvencibilityEnableNum_f(int evt){
		invencibilityEnableNum_v = evt;
	}
	
	
	
	
	public void saveSkills_f(){
		saveSpeed_f();
		saveDashAir_f();
		saveAttack_f();
		saveSmash_f();
		saveStrong_f();
		savePowerUp_f();
		saveResistencia_f();
		saveInvencibility_f();
		saveSmashDiagonal_f();
	}
	
	/// <summary>
	/// loadDashAir_f writes into upgradesComprados_v, so upgradesNames_v and upgradesComprados_v
	/// must be filled before this call, with "AirDash" among the names.
	/// </summary>
	public void loadSkills_f(){
		loadSpeed_f();
		loadDashAir_f();
		loadAttack_f();
		loadSmash_f();
		loadStrong_f();
		loadPowerUp_f();
		loadResistencia_f();
		loadInvencibility_f();
		loadSmashDiagonal_f();
		checkAllEnableNumUpgrades_f();
		limpaUpgradesComprados_f();
	}
	
	public string getAxisRightInterface_f(){
		return axisRightInterface_v;
	}
	
	public string getAxisLeftInterface_f(){
		return axisLeftInterface_v;
	}
	
	/// <summary>
	/// Saving here also writes the current left axis. setAxisLeftInterface_f changes memory only
	/// and needs saveAxisInterFace_f to persist.
	/// </summary>
	public void setAxisRightInterface_f(string evt){
		axisRightInterface_v = evt;
		saveAxisInterFace_f();
	}

	public void setAxisLeftInterface_f(string evt){
		axisLeftInterface_v = evt;
	}

	public void saveAxisInterFace_f(){
		PlayerPrefs.SetString("axisRight",axisRightInterface_v);
		PlayerPrefs.SetString("axisLeft",axisLeftInterface_v);
	}
	
	/// <summary>
	/// Writes one key per slot, "interFaceKey_0" upward, then both axis names.
	/// </summary>
	public void saveInputsInterFace_f(){
		for(int a=0;a<inputsKeyInterFace_v.Length;a++){
			PlayerPrefs.SetString("interFaceKey_"+a,inputsKeyInterFace_v[a]);
		}
		saveAxisInterFace_f();
	}

	public static int getSingleButtonDash_f(){
		return singleButtonDash_v;
	}

	public static void setSingleButtonDash_f(int evt){
		singleButtonDash_v = evt;
	}
	
	/// <summary>
	/// Keys follow the pattern keyboard_i and joypad_i, where i is the array index, plus
	/// singleButtonDash.
	/// </summary>
	public void saveInputs_f(){
		for(int a=0;a<inputsKeyBoard_v.Length;a++){
			PlayerPrefs.SetString("keyboard_"+a,inputsKeyBoard_v[a]);
		}	
		for(int a=0;a<inputsKeyJoypad_v.Length;a++){
			PlayerPrefs.SetString("joypad_"+a,inputsKeyJoypad_v[a]);
		}
		PlayerPrefs.SetInt("singleButtonDash",singleButtonDash_v);

	}
	
	public void saveIdioma_f(string idioma){
		PlayerPrefs.SetString("idioma",idioma);
	}
	
	public static void loadIdioma_f(){
		idioma_v = PlayerPrefs.GetString("idioma");
	}
	
	public void setIdioma_f(string idioma){
		idioma_v = idioma;
		saveIdioma_f(idioma);
	}
	
	
	public static string getIdioma_f(){
		return idioma_v;
	}
	
	/// <summary>
	/// "saveCread" reads 0 until the first run sets it. That first run stores defaults of full
	/// screen 1 and graphics level 3, then writes the in-memory bindings. Later runs read
	/// everything back, looping over the current array lengths, and need an inputManager component
	/// on this GameObject.
	/// </summary>
	public void loadInputs_f(){
		if(PlayerPrefs.GetInt("saveCread")==0){
			fullScreen_v = 1;
			saveFullScreen_f();
			setGraphicLevel_f(3);
			saveGraphicLevel_f();
			
			PlayerPrefs.SetInt("saveCread",1);
			saveInputs_f();
			saveInputsInterFace_f();
			saveAxisInterFace_f();
		}else{
			loadIdioma_f();
			for(int a=0;a<inputsKeyInterFace_v.Length;a++){
				inputsKeyInterFace_v[a] = PlayerPrefs.GetString("interFaceKey_"+a);
			}
			
			for(int a=0;a<inputsKeyBoard_v.Length;a++){
				inputsKeyBoard_v[a] = PlayerPrefs.GetString("keyboard_"+a);
			}	
			
			for(int a=0;a<inputsKeyJoypad_v.Length;a++){
				inputsKeyJoypad_v[a] = PlayerPrefs.GetString("joypad_"+a);
			}
			singleButtonDash_v = PlayerPrefs.GetInt("singleButtonDash");
			axisRightInterface_v = PlayerPrefs.GetString("axisRight");
			axisLeftInterface_v = PlayerPrefs.GetString("axisLeft");
			GetComponent<inputManager>().convertStringToKeyCode_f();
			
		}
	}	
	
	
	public void setLifeEsfera_f(int evt){
		lifeEsfera_v = evt;
	}
	
	public void setLifeEsferaNucleo_f(int evt){
		lifeEsferaNucleo_v = evt;
	}
	
	public int getLifeEsfera_f(){
		return lifeEsfera_v;
	}
	
	public int getLifeEsferaNucleo_f(){
		return lifeEsferaNucleo_v;
	}
	
	public void saveLifeEsfera_f(){
		PlayerPrefs.SetInt("lifeEsfera",lifeEsfera_v);
	}
	
	public void saveLifeEsferaNucleo_f(){
		PlayerPrefs.SetInt("lifeEsferaNucleo",lifeEsferaNucleo_v);
	}
	
	public void loadLifeEsfera_f(){
		// A stored 0 and a missing key both read as 0 and reset life to the max, which is then
		// saved. Example: stored 5 loads 5, while missing loads 8 with the default max.
		if(PlayerPrefs.GetInt("lifeEsfera")==0){
			lifeEsfera_v = maxLifeEsfera_v;
		saveLifeEsfera_f();
		}else{
			lifeEsfera_v = PlayerPrefs.GetInt("lifeEsfera");
		}
	}
	
	public void loadLifeEsferaNucleo_f(){
		if(PlayerPrefs.GetInt("lifeEsferaNucleo")==0){
			lifeEsferaNucleo_v = maxLifeEsferaNucleo_v;
			saveLifeEsferaNucleo_f();
		}else{
			lifeEsferaNucleo_v = PlayerPrefs.GetInt("lifeEsferaNucleo");
		}
	}
	
	public static void saveWave_f(int wave){
		PlayerPrefs.SetInt("wave", wave);
	}
	
	public static int loadWave_f(){
		return PlayerPrefs.GetInt("wave");
	}

	public void saveCoracao_f(int coracao){
		PlayerPrefs.SetInt("coracao", coracao);
	}
	
	public int loadCoracao_f(){
		return PlayerPrefs.GetInt("coracao");
	}	
	
	public static void setLastScene_f(string evt){
		lastScenne_v = evt;
	}

	public static string getLastScene_f(){
		return lastScenne_v;
	}
	
	public void saveSpeed_f(){
		PlayerPrefs.SetInt("speed", speedEnableNum_v);
	}
	
	public void loadSpeed_f(){
		speedEnableNum_v = PlayerPrefs.GetInt("speed");
	}
	
	public void saveDashAir_f(){
		PlayerPrefs.SetInt("dashAir", dashAir_v);
	}
	
	public void loadDashAir_f(){
		dashAir_v = PlayerPrefs.GetInt("dashAir");
		if(dashAir_v == 1){
			upgradesComprados_v[checkEnableUpgradeNum_f("AirDash")]= true;
		}
	}
	
	public void saveAttack_f(){
		PlayerPrefs.SetInt("attack", attackEnableNum_v);
	}
	
	public void loadAttack_f(){
		attackEnableNum_v= PlayerPrefs.GetInt("attack");
	}
	
	/// <summary>
	/// Linear search for the first name that matches. Setting a to 900 ends the loop for arrays of
	/// up to 901 entries. With no match it returns -1, and callers that index with it throw
	/// IndexOutOfRangeException.
	/// </summary>
	int checkEnableUpgradeNum_f(string nomeUpgrade){
		int retorno_l = -1;
		for(int  a=0;a<upgradesNames_v.Length;a++){
			if(nomeUpgrade == upgradesNames_v[a]){
				retorno_l = a;
				a = 900;
			}
		}
		return retorno_l;
	}
	
	public void saveSmash_f(){
		PlayerPrefs.SetInt("smash", smashEnableNum_v);
	}
	
	public void saveSmashDiagonal_f(){
		PlayerPrefs.SetInt("smashDiagonal", smashDiagonal_v);
	}
	
	public void loadSmash_f(){
		smashEnableNum_v = PlayerPrefs.GetInt("smash");
	}
	
	public void loadSmashDiagonal_f(){
		smashDiagonal_v = PlayerPrefs.GetInt("smashDiagonal");
	}
	
	public void saveStrong_f(){
		PlayerPrefs.SetInt("strong", strongEnableNum_v);
	}
	
	public void loadStrong_f(){
		strongEnableNum_v = PlayerPrefs.GetInt("strong");
	}
	
	public void savePowerUp_f(){
		PlayerPrefs.SetInt("powerup", powerUpEnableNum_v);
	}
	
	public void loadPowerUp_f(){
		powerUpEnableNum_v = PlayerPrefs.GetInt("powerup");
	}
	
	public void saveInvencibility_f(){
		PlayerPrefs.SetInt("invencibility", invencibilityEnableNum_v);
	}
	
	public void loadInvencibility_f(){
		invencibilityEnableNum_v = PlayerPrefs.GetInt("invencibility");
	}	
	
	/// <summary>
	/// Writes child and resistencia together; print only logs to the console.
	/// </summary>
	public void saveResistencia_f(){
		print("save resistencia and child");
		PlayerPrefs.SetInt("child", child);
		PlayerPrefs.SetInt("resistencia", resistencia);
	}
	
	public void loadResistencia_f(){
		child = PlayerPrefs.GetInt("child");
		resistencia = PlayerPrefs.GetInt("resistencia");
	}

	
	public void saveMp_f(int evt){
		mp_v = evt;
		PlayerPrefs.SetInt("mp", mp_v);
	}
	
	public int loadMp_f(){
		mp_v = PlayerPrefs.GetInt("mp");
		return mp_v;
	}
	
	public void savePp_f(float evt){
		pp_v = evt;
		PlayerPrefs.SetFloat("pp",pp_v);
	}
	
	public float loadPp_f(){
		pp_v = PlayerPrefs.GetFloat("pp");
		return pp_v;
	}
	
	
	public int getBackCurrent_f(){
		return backCurrent_v;
	}
	
	public void setBackCurrent_f(int evt){
		backCurrent_v = evt;
	}
	
	public void saveBackGround_f(){
		PlayerPrefs.SetInt("backCurrent",backCurrent_v);
	}
	
	public void loadBackGround_f(){
		backCurrent_v = PlayerPrefs.GetInt("backCurrent");
	}

	public void saveCountGoldy_f(int evt){
		PlayerPrefs.SetInt("countGoldy",evt);
	}
	
	public int loadCountGoldy_f(){
		return PlayerPrefs.GetInt("countGoldy");
	}

	public void savePorcentMaxBarPP_f(float evt){
		PlayerPrefs.SetFloat("porcentMaxPP",evt);
	}
	
	public float loadPorcentMaxBarPP_f(){
		return PlayerPrefs.GetFloat("porcentMaxPP");
	}
	
	
	public int getSkin_f(){
		return skinNum_v;
	}
	
	public void setSkin_f(int evt){
		skinNum_v = evt;
	}
	
	/// <summary>
	/// Writes its argument rather than skinNum_v, so setSkin_f must be called separately to keep
	/// memory in step.
	/// </summary>
	public void saveSkin_f(int evt){
		PlayerPrefs.SetInt("skin",evt);
	}
	
	public void loadSkin_f(){
		skinNum_v = PlayerPrefs.GetInt("skin");
	}

	public void setPP_f(float evt){
		pp_v = evt;
	}
	
	public void setMP_f(int evt){
		mp_v = evt;
	}
	
	public float getPP_f(){
		return pp_v;
	}
	
	public int getMP_f(){
		return mp_v;
	}
	
	/// <summary>
	/// Uses the key "dificulty", which loadDificulty_f must match.
	/// </summary>
	public static void saveDificulty_f(){
		PlayerPrefs.SetInt("dificulty",getDifficulty_f());
	}
	
	public static void loadDificulty_f(){
		setDifficulty_f(PlayerPrefs.GetInt("dificulty"));
	}
	
	public static float getLoadVolumeMusic_f(){
		return PlayerPrefs.GetFloat("volumeMusic");
	}
	
	public static float getLoadVolumeSFX_f(){
		return PlayerPrefs.GetFloat("volumeSFX");
	}
	
	public static void setSaveVolumeMusic_f(float value){
		PlayerPrefs.SetFloat("volumeMusic", value);
	}

	public static void setSaveVolumeSFX_f(float value){
		PlayerPrefs.SetFloat("volumeSFX", value);
	}
	
	public static void setSaveIdioma_f(string value){
		PlayerPrefs.SetString("idioma", value);
		loadIdioma_f();
	}
	
	public static int getLoadPrimeiroSplash_f(){
		return PlayerPrefs.GetInt("primeiroSplash");
	}
	
	public static void setSavePrimeiroSplash_f(int value){
		PlayerPrefs.SetInt("primeiroSplash",value);
	}
	
	public static void saveAllLooks_f(int evt){
		PlayerPrefs.SetInt("allLook",evt);
	}
	
	public static int getLoadAllLook_f(){
		return PlayerPrefs.GetInt("allLook");
	}

	/// <summary>
	/// The steps run in order. Kept values are read before DeleteAll erases them, then written
	/// back. The looks backup runs before the wipe and the recovery after it.
	/// </summary>
	public void deleteData_f(){
		achievments.zeraAchievmentsSinglePlay_f();
		
		int evt_l= getLoadAllLook_f();
		bool hardCore_l = getHardCoreMode_f();
		bool timeTrial_l = getTimeTrialMode_f();
		float volumeMusic = getLoadVolumeMusic_f();
		float volumeSFX = getLoadVolumeSFX_f();
		string idioma_l = PlayerPrefs.GetString("idioma");
		
		if(evt_l == 1)looksData.bakupSave_f();
		PlayerPrefs.DeleteAll();
		saveAllLooks_f(evt_l);
		PlayerPrefs.SetInt("assistiuVideo",0);//assistiu video
		PlayerPrefs.SetInt("primeiroMenuGamePlay",0);
		
		setSavePrimeiroIdioma_f(1);
		setSavePrimeiroSplash_f(1);
		setSaveVolumeMusic_f(volumeMusic);
		setSaveVolumeSFX_f(volumeSFX);
		setSaveIdioma_f(idioma_l);
		loadIdioma_f();
		// After the wipe "saveCread" reads 0, so loadInputs_f takes the first-run branch. It
		// resets full screen and graphics level and writes the current in-memory bindings back.
		loadInputs_f();
		achievments.recoverySaveAchievement_f();
		looksData.recoverySave_f();
		stats.resetTime_f();
		// Restored last, from values read before the wipe.
		setHardCoreMode_f(hardCore_l);
		setTimeTrialMode_f(timeTrial_l);
	}
	
	public static void criarGravacao_f(){
		PlayerPrefs.SetInt("gravacao",1);
	}
	
	public static void zeraGravacao_f(){
		PlayerPrefs.SetInt("gravacao",0);
	}
	
	public static int getGravacao_f(){
		return PlayerPrefs.GetInt("gravacao");
	}

	public static void savePartGame_f(int evt){
		PlayerPrefs.SetInt("partGame",evt);
	}
	
	public static int getSavePartGame_f(){
		return PlayerPrefs.GetInt("partGame");
	}
	
	/******************************************/
	
	public bool getUpgradesComprados_f(int posicao){
		return upgradesComprados_v[posicao];
	}
	
	/// <summary>
	/// True when at most one entry is false. Example: 13 of 14 entries true returns true, and an
	/// empty array also returns true because 0 &gt;= -1.
	/// </summary>
	public bool checkAllUpgradesComprados_f(){
		int contaUpgrades_l = 0;
		for(int a=0;a<upgradesComprados_v.Length;a++){
			if(upgradesComprados_v[a] == true){
				contaUpgrades_l++;
			}
		}
		if(contaUpgrades_l >= upgradesComprados_v.Length-1){//HyperArm n√£o faz parte dos upgrades...que engra√ßado 
			return true;
		}
		return false;
	}
	
	public void limpaUpgradesComprados_f(){
		for(int a=0;a<upgradesComprados_v.Length;a++){
			upgradesComprados_v[a] = false;
		}
	}
	
	/// <summary>
	/// Only ever sets entries to true and never clears them. Levels mark cumulatively, so attack at
	/// 2 marks both +Attack and ++Attack. Every name reached must exist in upgradesNames_v.
	/// </summary>
	public void checkAllEnableNumUpgrades_f(){
		if(attackEnableNum_v >= 1){
			upgradesComprados_v[checkEnableUpgradeNum_f("+Attack")]= true;
		}
		if(attackEnableNum_v >= 2){
			upgradesComprados_v[checkEnableUpgradeNum_f("++Attack")]= true;
		}		
		if(attackEnableNum_v >= 3){
			upgradesComprados_v[checkEnableUpgradeNum_f("HyperCombo")]= true;
		}
		if(smashEnableNum_v >= 1){
			upgradesComprados_v[checkEnableUpgradeNum_f("Stompy")]= true;
		}	
		if(smashEnableNum_v >= 2){
			upgradesComprados_v[checkEnableUpgradeNum_f("+Stompy")]= true;
		}	
		if(smashDiagonal_v >= 2){
			upgradesComprados_v[checkEnableUpgradeNum_f("StompyDiag")]= true;
		}	
		if(strongEnableNum_v >= 1){
			upgradesComprados_v[checkEnableUpgradeNum_f("Throw")]= true;
		}	
		if(strongEnableNum_v >= 2){
			upgradesComprados_v[checkEnableUpgradeNum_f("+Throw")]= true;
		}		
		if(dashAir_v == 1){
			upgradesComprados_v[checkEnableUpgradeNum_f("AirDash")]= true;
		}	
		if(invencibilityEnableNum_v == 1){
			upgradesComprados_v[checkEnableUpgradeNum_f("+Invencibility")]= true;
		}	
		if(resistencia >= 1){
			upgradesComprados_v[checkEnableUpgradeNum_f("+Resistance1")]= true;
		}	
		if(resistencia >= 2){
			upgradesComprados_v[checkEnableUpgradeNum_f("+Resistance2")]= true;
		}	
		if(resistencia >= 3){
			upgradesComprados_v[checkEnableUpgradeNum_f("+Resistance3")]= true;
		}	
		if(powerUpEnableNum_v == 1){
			upgradesComprados_v[checkEnableUpgradeNum_f("+PowerUp")]= true;
		}	
	}
	
	/*****************************/

	public void endGame_f(){//do nucleo por enquanto
		// Resets the wave and part keys and restores both lives to their max values. Skill levels
		// and the mp and pp keys are left unchanged.
		PlayerPrefs.SetInt("foiNucleo",0);
		PlayerPrefs.SetInt("wave",0);
		savePartGame_f(0);
		lifeEsferaNucleo_v = maxLifeEsferaNucleo_v;
		lifeEsfera_v = maxLifeEsfera_v;

		saveLifeEsfera_f();
		saveLifeEsferaNucleo_f();
		saveAllLooks_f(1);
		achievments.zeraAchievmentsSinglePlay_f();
		stats.zeraStats_f();
	}
}
