/*
 * Provides an in-game chat box that doubles as an admin console. Pressing Return opens and focuses
 * an IMGUI text field, and a mouse click hides it. Sending a message passes it to chatMessage,
 * which compares it with each comandosAdm entry by index. Each match runs one game action, such as
 * mute, a scene reload, granting resources, toggling game over, or spawning a power-up. The result
 * is shown in txt and cleared again five seconds later. Start replaces wave_s with the wave
 * controller that main_s returns for the current difficulty.
 */
using UnityEngine;
using System.Collections;

public class chat : MonoBehaviour {

	
	
    public UnityEngine.UI.Text txt;

	
	void Start () {
      // Replaces any value assigned in the inspector, so wave_s always matches the active
      // difficulty.
      wave_s = main_s.getWaveC_f(mainData.getDifficulty_f());
	}
	


	void Update (){

    if (Input.GetKeyDown(KeyCode.Return)) {
      this.focusChat_v = true;
    }
    if (Input.GetMouseButtonDown(0)) {
        this.focusChat_v = false;
    }

	}

    private bool focusChat_v;

    private string currenMenssage = string.Empty;

    public string[] comandosAdm;

    public mainGamePlay main_s;

    public mainData mainData_s;

    public waveControll wave_s;

    public  player player_s;

    public GameObject crommo_v;

    public barr powerBarr_s;

    public countTime countTime_s;

    void OnGUI() {

       // The name is set on every pass, before the field is drawn, so that FocusControl can find
       // the text field by this name.
       GUI.SetNextControlName("chat");
       if(this.focusChat_v){
          GUI.FocusControl("chat");
       }

        if(!this.focusChat_v){return;}
        // Input is capped at 50 characters.
        currenMenssage = GUI.TextField(new Rect(0, Screen.height-20, 175, 20), currenMenssage, 50);
        

        if (GUI.Button(new Rect(180, Screen.height-20, 60, 20), "Enviar")) {
            this.setMensagem_f();
        }

        Event e = Event.current;
        // OnGUI can see the Return key on more than one event. After the first send clears
        // currenMenssage, any repeat finds it empty and does nothing.
        if (e.keyCode == KeyCode.Return){

           this.setMensagem_f();

        }
        
    }

    private void setMensagem_f(){
      // A whitespace-only message is ignored, but a message that is sent keeps its untrimmed text.
      // For example, "mute " does not match "mute".
      if (!string.IsNullOrEmpty(currenMenssage.Trim())) {
            this.chatMessage(currenMenssage);

            // This check always passes here because the trimmed text was non-empty, so every send
            // closes the chat box.
            if(currenMenssage != string.Empty){
              this.focusChat_v = false;
            }

            currenMenssage = string.Empty;
        }

    }

    private IEnumerator desapareceLetras(){
      yield return new WaitForSeconds(5);
      this.txt.text = string.Empty;
    }
    

	public void chatMessage(string message){
    
     this.txt.text = string.Empty;
     // Stopping and then restarting the named coroutine gives each new message a full five seconds
     // before it is cleared.
     this.StopCoroutine("desapareceLetras");
     this.StartCoroutine("desapareceLetras");
     bool acertou = false;
     // The literal "command" lists every entry and returns early, so the success and failure line
     // below does not overwrite the list.
     if(message == "command"){

     for (int i = 0; i < this.comandosAdm.Length; i++) {
         this.txt.text += this.comandosAdm[i]+" \n ";
     }
      
      return;
     }
	   //audio mudo ou nex

	   if(message == this.comandosAdm[0]){

	   	//mute
	   	this.main_s.music_v.mute = true;

	   	acertou = true;
	   }

	   // The checks index comandosAdm directly up to index 24, so any other message needs at least
	   // 25 entries. They are separate ifs, so duplicate entries run every matching action.
	   if(message == comandosAdm[1]){

	   	//un !mute
	   	this.main_s.music_v.mute = false;

	   	acertou = true;
	   }
	   //Reiniciar jogo

	   if(message == comandosAdm[2]){
        // The wave mode flag is cleared before the current scene reloads.
        this.mainData_s.setWaveModeStarted_f(false);
        Application.LoadLevel(Application.loadedLevelName);
       acertou = true;
	   }

	   //Sair jogo
	   if(message == comandosAdm[3]){
       this.mainData_s.setWaveModeStarted_f(false);
	   	   Application.Quit();
		   acertou = true;
	   }
	  

	   //Visibilidade geo Metria hud
	   if(message == comandosAdm[4]){
        this.main_s.blockGUI_v = false;
	   	acertou = true;

	   }

	    if(message == comandosAdm[5]){
	   	  this.main_s.blockGUI_v = true;
	   	  acertou = true;
	   }
	  

     //Obter gold
       if(message == comandosAdm[6]){
          this.main_s.setMp_f(500,false);
           acertou = true;
       }

     //Obter power barr
       if(message == comandosAdm[7]){

          // The upper bound is re-read from main_s on each pass, and setPp_f runs once per point.
          for (int i = 0; i < this.main_s.getMaxPPBarr_f(); i++) {
            this.main_s.setPp_f();
            
          }
          

           acertou = true;
       }

     


     //Apagar dados

     if(message == comandosAdm[8]){
        // Time.timeScale is global and survives a scene load, so it is restored before the data is
        // wiped and the scene reloads.
        Time.timeScale = 1;
        this.mainData_s.deleteData_f();
        this.mainData_s.setWaveModeStarted_f(false);
        Application.LoadLevel(Application.loadedLevelName);

        acertou = true;
       }

     //Forçar Game OVER

     if(message == comandosAdm[9]){
        adm.setEnableGameOver_f(true);

        acertou = true;
       }

     //desativar game over

     if(message == comandosAdm[10]){
        adm.setEnableGameOver_f(false);

        acertou = true;
       }

     //salvar oleada
     if(message == comandosAdm[11]){
        this.wave_s.save_f();

        acertou = true;
       }

     if(message == comandosAdm[12]){
        this.mainData_s.maxSkill_f();
        this.player_s.updatePlayerSkills_f();

        acertou = true;
       }

   //powerUps
     if(message == comandosAdm[13]){
        this.player_s.playerC_s.setPowerUpUnicNum_f("random");

        acertou = true;
       }

     if(message == comandosAdm[14]){
        this.player_s.playerC_s.setPowerUpUnicNum_f("hamer");

        acertou = true;
       }

     if(message == comandosAdm[15]){
        this.player_s.playerC_s.setPowerUpUnicNum_f("missel");

        acertou = true;
       }

     if(message == comandosAdm[16]){
        this.player_s.playerC_s.setPowerUpUnicNum_f("drill");

        acertou = true;
       }

     if(message == comandosAdm[17]){
        this.player_s.playerC_s.setPowerUpUnicNum_f("tornado");

        acertou = true;
       }

     if(message == comandosAdm[18]){
        this.player_s.playerC_s.setPowerUpUnicNum_f("asteroid");

        acertou = true;
       }

     if(message == comandosAdm[19]){
        this.powerBarr_s.end_f();
        // A temporary child of the player gives the spawn point. Local (0,5,0) is five units along
        // the player's own up axis, including its rotation and scale. The helper object is
        // destroyed right after the spawn.
        GameObject p = new GameObject("testPoint"); 
        p.transform.position = this.player_s.transform.position;
        p.transform.parent = this.player_s.transform;
        p.transform.localPosition = new Vector3(0,5,0);
        Instantiate(this.crommo_v,p.transform.position,this.crommo_v.transform.rotation);
        Destroy(p);
        
        acertou = true;
       }

     // Bundles max skills, game over off and muted music into one command.
     if(message == comandosAdm[20]){
        this.mainData_s.maxSkill_f();
        this.player_s.updatePlayerSkills_f();
        adm.setEnableGameOver_f(false);
        this.main_s.music_v.mute = true;
        acertou = true;
       }

     if(message == comandosAdm[21]){
        Application.LoadLevel("menu");
        acertou = true;
       }

     if(message == comandosAdm[22]){
        if(mainGamePlay.showFps == false){
          mainGamePlay.showFps = true;
        }else{
          mainGamePlay.showFps = false;
        }
        
        acertou = true;
       }

    if(message == comandosAdm[23]){
        acertou = true;

        // Needs a child at the path "gr/an" with an anSuperAttack component, otherwise this
        // throws.
        GameObject.FindWithTag("Player").transform.Find("gr/an").GetComponent<anSuperAttack>().addSuperSmashAttack_f();

       }

    if(message == comandosAdm[24]){
      acertou = true;
      // After the flag is toggled, the countdown label is shown or hidden to match the new value.
      adm.setEnableCountWave_f(!adm.getEnableCountWave_f());
       countTime_s.transform.Find("Text").GetComponent<UnityEngine.UI.Text>().enabled = adm.getEnableCountWave_f();
       
      }

       // acertou stays false only when no comandosAdm entry matched the message.
       if(!acertou){

       		this.txt.text = "Digite: ' command ' para ver comandos válidos";

       }else{
       	this.txt.text = "' "+message+" '\nFeito com Sucesso!--------- o/ ";
       }


       

	}
}
