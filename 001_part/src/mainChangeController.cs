using UnityEngine;
using UnityEngine.UI;

#region "CLASS"
/// <summary>
/// Rebinds one input at a time, from keyboard keys in OnGUI or from joypad axes and buttons in
/// Update, and saves the result.
/// </summary>
public class mainChangeController : MonoBehaviour
{
	#region"VARIABLE_CLASS"
	Text txtInput;
	#endregion

	#region"VARIABLE_USER"	
	public GameObject audioSelect_v,audioConfirm_v,pressToAction_v,dashMode_v;
	
	//acumula a lista de scriptse desabilitam 
	//? porque tem que ser esse tipo de objeto
	//para funcionar com LISTA?! plausivel
	MonoBehaviour scrDisableOnChanging;
	//---------------------------------
	//tempo de espera antes de comecar a pegar as input
	//para nao pegar a que ativou o menu 
	int maxWait_v=10,wait_v,waitEnd_v;
	//------------------------
	//vai reinicializar as configuracoes logo ao iniciar o jogo
	//isso serve para que caso o player aperte sair antes de 
	//configurar serve para resetar as teclas e nao ficar nas teclas
	//que ele digitou e nao passaram na verificacao de unico.
	public bool  reconfigOnStart_v;
	/// <summary>
	/// Indexes must match the numbers in "joystick 1 button i" polled in Update.
	/// </summary>
	KeyCode[] codeJoyPad = new KeyCode[10];
	string inputName_v;
	apontGameObject apont_s;
	Text textButton_v;
	bool enableScrChanging_v;
	
	//-------------------
	public inputManager inputManager_s;
	//-----------------------------------

	#endregion
	//---------------------------------
	//incia os codiwgos do  controle
	//ATENCAO EH MT IMPORTANTE QUE ESSES CODIGOS SEJAM NA SEQUENCIA
	//333 do controle(acho que vai dar ruim,mas deixa reto!)
	void Start()
	{
		codeJoyPad[0] = KeyCode.Joystick1Button0;
		codeJoyPad[1] = KeyCode.Joystick1Button1;
		codeJoyPad[2] = KeyCode.Joystick1Button2;
		codeJoyPad[3] = KeyCode.Joystick1Button3;
		codeJoyPad[4] = KeyCode.Joystick1Button4;
		codeJoyPad[5] = KeyCode.Joystick1Button5;
		codeJoyPad[6] = KeyCode.Joystick1Button6;
		codeJoyPad[7] = KeyCode.Joystick1Button7;
		codeJoyPad[8] = KeyCode.Joystick1Button8;
		codeJoyPad[9] = KeyCode.Joystick1Button9;
	}
	//-------------------------------------------
	//chamada para mudar inputs
	public void actionChange_f(Text text ,string inputName,MonoBehaviour scr)
	{
		//verifica se esta preenchido a variavel esta bem ou mal
		if(txtInput!=null)
			return;
		//verifica se ja passou tempo 
		if(waitEnd_v<maxWait_v)
			return;
		
		inputName_v = inputName;
		textButton_v=text;
		// DoubleTap resets dash to double tap at once, without waiting for any input.
		if(text.transform.parent.name == "DoubleTap")
			{
			text.GetComponent<apontGameObject>().target_v.GetComponent<Text>().text="Double Tap";
			print("foi1");
			scrDisableOnChanging=null;
			scr.enabled=true;
			transform.parent.transform.Find("controllMenu").GetComponent<controleDeMenu>().enabled=true;
			dashMode_v.active=false;
			mainData.setSingleButtonDash_f(0);
			inputManager_s.GetComponent<mainData>().saveInputs_f();
			Instantiate(audioConfirm_v);
			return;
			}
		
		
		
		Instantiate(audioSelect_v);


		//caso esteja no button do controle 
		if(text.transform.parent.name == "Button")
		{
			txtInput = text.GetComponent<apontGameObject>().target_v.GetComponent<Text>();
			pressToAction_v.active=true;
			scrDisableOnChanging = scr; //acumula a lista
			scrDisableOnChanging.enabled=false;
			wait_v = 0; //carrega o timer para 0 
			dashMode_v.active=false;
			//for modochange ela muda a variavel no menu que pega input do kb para poder pegar de ambos
			transform.parent.transform.Find("controllMenu").GetComponent<mainChangeController>().setTxtInput_f(txtInput);
			mainData.setSingleButtonDash_f(1);
			return;

		}
		//caso seja o dash 
		else if(inputName == "Dash")
		{
			dashMode_v.active=true;
			scrDisableOnChanging = scr; //acumula a lista
			scrDisableOnChanging.enabled=false;
			return;
		}
		
		//comum 
		pressToAction_v.active=true;
		// The ordinary case waits for a key or axis that will be written to this Text.
		txtInput = text;
		scrDisableOnChanging = scr; //acumula a lista
		scrDisableOnChanging.enabled=false;
		
	}
	//---------------------------------------------
	void OnEnable()
	{
		wait_v=0;
		waitEnd_v = 0;
		// Counters always reset on enable; pending state is cleared only when reconfigOnStart_v is
		// set.
		if(!reconfigOnStart_v)
			return;
		
		scrDisableOnChanging =null;
		txtInput = null;
		inputName_v = string.Empty;
		textButton_v = null;
	}
	public void setTxtInput_f(Text input)
	{
	txtInput = input;
	}
	//--------------------------------------------------
	//verifica todas as inputs do teclado
	public void OnGUI()
	{
		if(txtInput == null)
			return;
		//verifica se ja passou tempo 
		if(wait_v<maxWait_v)
			return;
		
		
		if(Event.current.type == EventType.KeyDown)
		{
			KeyCode e = Event.current.keyCode;
			// Escape is ignored, so it can never be bound.
			if(Event.current.keyCode != KeyCode.Escape)
			{
				//mandao input do kb  o texto terminando em 'kb' e a code
				changeKey_f(e.ToString(),e);
				//manda a input atual para o inputmanager
				inputManager_s.setCodeKeyBoard_f(inputName_v,e);
				// Restarts the delay before the disabled menu script turns back on.
				waitEnd_v = 0;
			}
		}
	}
	//-------------------------------------------
	//verifica as de axis
	void Update()
	{
		// Once waitEnd_v reaches 10, the menu script disabled for the capture is re-enabled.
		if(waitEnd_v<maxWait_v)
			waitEnd_v++;
		else
		{
			if(enableScrChanging_v == true)
				{
				scrDisableOnChanging.enabled=true;
				enableScrChanging_v = false;
				pressToAction_v.active = false;
				}
		}
		
		//verifica se esta preenchido a variavel esta bem ou mal
		if(txtInput==null)
			return;
		if(wait_v<maxWait_v)
		{
			wait_v++;
			return;
		}
		
		//verifica axisname pois em x pode atrapalhar,ou seja, 
		if( Input.GetAxisRaw("MovePlayer")>0.3f )
		{
			changeAxis_f("Right");
			return;
		}
		if ( Input.GetAxisRaw("MovePlayer")<-0.3f )
		{
			changeAxis_f("Left");
			return;
		}
		
		//esses blocos servem para os eixos de y que nao afetam o jogador
		//apenas o menu pode usar tracked.
		if ( Input.GetAxisRaw("VerticalMenu")>0.3f )
		{
			changeAxis_f("Up");
			// Only vertical captures restart the re-enable delay; horizontal ones re-enable on the
			// next frame.
			waitEnd_v=0;
			return;
		}
		if ( Input.GetAxisRaw("VerticalMenu")<-0.3f )
		{
			changeAxis_f("Down");
			waitEnd_v=0;
			return;
		}
		
		
		//verifica os botoes do joystick
		for (int i = 0; i != 10; i++) 
		{
			if (Input.GetKeyDown ("joystick 1 button " + i)) 
			{
				//liga mandando o texto mais a code 
				changeKey_f ("Bt " + i, codeJoyPad [i]);
				inputManager_s.setCodeKeyJoyPad_f (inputName_v, codeJoyPad [i]);
			}
		}
	}//fim do update
	//------------------------------------------------------
	//serve para ao carregar o menu resetar as input do controle
	//e ficar apenas as do teclado 
	//input do controle caso pressione key down mude caso ja esteja escrito ignora.
	void changeAxis_f(string text)
	{
		txtInput.text = "Joypad "+text;
		// Clearing txtInput ends the capture; later frames return early.
		txtInput=null;
		enableScrChanging_v = true;
		
		
		//verifica se e a direicao pq pode ser que eles invertam os eixos 
		//entao tem que mudar a direcao
		if(inputName_v == "Left")
		{
			// This flag tells the rest of the game that Left is on a joypad axis; changeKey_f sets
			// it to 0 for the arrow keys.
			PlayerPrefs.SetInt("joypadAxisLeft",1);
			inputManager_s.GetComponent<mainData>().setAxisLeftInterface_f(text);
			inputManager_s.GetComponent<mainData>().saveAxisInterFace_f();
		}
		
		if(inputName_v == "Right")
		{
			PlayerPrefs.SetInt("joypadAxisRight",1);
			inputManager_s.GetComponent<mainData>().setAxisRightInterface_f(text);
			inputManager_s.GetComponent<mainData>().saveAxisInterFace_f();
		}
		
		
		Instantiate(audioConfirm_v);
	}
	//-------------------------------------
	//muda o codigo de cada tecla porem o inputname pode ser o textbutton
	//tipo a, b, X , por isso caso o texto seje o da direicao ele faz toda a 
	//troca na variavel inputDirection e escreve o texto na variavel txtinput para o menu mostrar.
	void changeKey_f(string text_a,KeyCode code)
	{
		// Saves the inputs before this key is applied, so the new key is stored by the next save.
		inputManager_s.GetComponent<mainData>().saveInputs_f();
		string text=text_a;
		switch (text)
		{
		// Arrow names are shortened to match the axis labels, and a keyboard binding clears the
		// joypad axis flag.
		case "LeftArrow":
			text="Left";
			PlayerPrefs.SetInt("joypadAxisLeft",0);
			break;
		case "RightArrow":
			text="Right";
			PlayerPrefs.SetInt("joypadAxisRight",0);
			break;
		case "UpArrow":
			text="Up";
			break;
		case "DownArrow":
			text="Down";
			break;
		}
		
		if(inputName_v == "Left")
		{
			inputManager_s.GetComponent<mainData>().setAxisLeftInterface_f(text);
		}
		if(inputName_v == "Right")
		{
			inputManager_s.GetComponent<mainData>().setAxisRightInterface_f(text);
		}
		
		//escreve o texto txtinput sendo o texto do campo de escrito 
		txtInput.text = text;
		
		//comeca a verificacao para saber qual button ele é
		for(int x=0 ; x<inputManager_s.GetComponent<mainData>().inputsKeyInterFace_v.Length ; x++)
		{
			//soh passa caso seja diferente e eles tenham nomes diferente isso previne de inputs iguais!
			if(inputName_v == inputManager_s.keysNames_v[x])
			{
		
				//ele vai mudar de acordo com o num da sequencia no vetor verificando a sequecia de keys :),
				//vai atualizar o texto do botao no menu
				inputManager_s.GetComponent<mainData>().setInputsKeyInterFace_f(x,textButton_v.text);
				inputManager_s.GetComponent<mainData>().saveInputsInterFace_f();
		
			}
		}
		txtInput=null; //acabou a escrita,variavel txtinput que escreve vazia para nao escrever nada.
		enableScrChanging_v = true;
		wait_v=0;
		// Setting this to 10 skips the delay, so the menu script turns back on the next frame.
		waitEnd_v=10;
		Instantiate(audioConfirm_v);
	}
	//----------------------
}
#endregion
