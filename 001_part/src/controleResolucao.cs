/*
 * Selector for either screen resolution or quality level. Vertical input cycles atualNum_v with
 * wraparound and updates the label. Attack or "Select" applies the choice. Input pauses for 0.15 s
 * after each step, so a held axis repeats at that rate.
 */
using UnityEngine;
using System.Collections;

public class controleResolucao : MonoBehaviour {

	public string itemSelected_v = "seta0";
	
	//caso seja resolução
    public bool graphic;
	public bool resolution;
	
	public  inputManager inputManager_s;
	public  GameObject audioMove_v;
	public  GameObject audioSelect_v;

	public  Animator textAnimator_v;
	public  Animator seta0Ant_v;
	public  Animator seta1Ant_v;
	
	public UnityEngine.UI.Text texto_v;

	private Vector2[] resolutions_v;
	private string[] graphics_v;
	private string[] graphics_pt;

	public int atualNum_v;

	public GameObject choiseResolution_v;

	//caso seja resolução
	int endArray_v;


	private bool active_v = true;

	public void Awake()
	{
		// The Portuguese names overwrite entries 0 to 2, so at least three quality levels must
		// exist.
		graphics_v = QualitySettings.names;
		graphics_pt = QualitySettings.names;
		graphics_pt[0] = "Simples";
		graphics_pt[1] = "Bom";
		graphics_pt[2] = "Fantástico";

		active_v = true;
        if(resolution)
		{
			resolutions_v = mainData.getResolutions_f();
			texto_v.text = mainData.getRx_f().ToString()+" x "+mainData.getRy_f().ToString();
			for(int i=0;i<resolutions_v.Length;i++)
			{
				// atualNum_v starts at the index of the stored resolution. If none matches, it
				// keeps its inspector value.
				if(mainData.getRx_f() == resolutions_v[i].x && mainData.getRy_f() == resolutions_v[i].y)
				{
					atualNum_v=i;
				}
			}
			endArray_v = resolutions_v.Length;
		}
		if(graphic)
		{

			// Only Portuguese and English set the quality label here.
			if(mainData.getIdioma_f() == "Portugues")texto_v.text = graphics_pt[QualitySettings.GetQualityLevel()];
			if(mainData.getIdioma_f() == "English")texto_v.text = graphics_v[QualitySettings.GetQualityLevel()];

			atualNum_v = QualitySettings.GetQualityLevel();
			endArray_v = graphics_v.Length;
		}
	}
	void OnEnable(){
		active_v = true;
	}
	private IEnumerator realCoroutineDelayActive_f()
	{
		active_v = false;
		yield return StartCoroutine(CoroutineUtil.WaitForRealSeconds (0.15f));
		active_v = true;
	}
	// Update is called once per frame
	void Update () 
	{
		// active_v is false during the delay after a move. OnEnable resets it, so a reopened menu
		// reacts at once.
		if(!active_v)return;
		if(Input.GetAxisRaw(inputManager.getVerticalMenu())>0.2f)
		{
			atualNum_v++;
			// Wraps past the last entry to 0. For example, with 3 quality levels, pressing up at 2
			// gives 0.
			if(atualNum_v>endArray_v-1)
			{
				atualNum_v = 0;
			}
			// Alternating between the states "setaSelect" and "setaSelect 0" replays the arrow
			// animation on every step.
			if(seta1Ant_v.GetCurrentAnimatorStateInfo(0).IsName("setaSelect 0")){
					seta1Ant_v.Play("setaSelect");
			}
			else{
				seta1Ant_v.Play("setaSelect 0");
			}

			check_f(atualNum_v);
			StopCoroutine("realCoroutineDelayActive_f");
			StartCoroutine("realCoroutineDelayActive_f");
		}
		if(Input.GetAxisRaw(inputManager.getVerticalMenu())<-0.2f)
		{
			atualNum_v--;
			if(atualNum_v<0)
			{
				atualNum_v = endArray_v-1;
			}
			if(seta0Ant_v.GetCurrentAnimatorStateInfo(0).IsName("setaSelect 0")){
				seta0Ant_v.Play("setaSelect");
			}
			else{
				seta0Ant_v.Play("setaSelect 0");
			}
			check_f(atualNum_v);
			StopCoroutine("realCoroutineDelayActive_f");
			StartCoroutine("realCoroutineDelayActive_f");
		}
		//estes inputs estão corretos
		if(Input.GetKeyDown(inputManager_s.getCodeKeyBoard_f(inputManager.getAttack()))
		   || Input.GetKeyDown(inputManager_s.getCodeKeyJoyPad_f(inputManager.getAttack()))
		   	||Input.GetButtonDown("Select"))
		{
			apply_f();
		}

	}
	void apply_f()
	{
		if(resolution)
		{
			int xv=0;
			int yv=0;
			xv = (int)resolutions_v[atualNum_v].x;
			yv = (int)resolutions_v[atualNum_v].y;
			GameObject gr = new GameObject("applyResolution");
			applyResolution clone = gr.gameObject.AddComponent<applyResolution>();
			// The chosen size is stored as temporary and applied with the stored fullscreen
			// setting. Then choiseResolution_v is shown.
			mainData.setTempRs_f(xv,yv);
			clone.action_f(xv,yv,mainData.getFullScreen_f(),0,true);
			choiseResolution_v.active = true;
		}
       if(graphic)
		{
			// Quality is applied, stored and saved, and then this object's cancelMenu closes the
			// menu.
			QualitySettings.SetQualityLevel(atualNum_v,true);
			textAnimator_v.Play("treme2");
			mainData.setGraphicLevel_f(atualNum_v);
			mainData.saveGraphicLevel_f();
			GetComponent<cancelMenu>().action_f();
		}
		Instantiate(audioSelect_v);


	}
	void check_f(int num)
	{

		// The same state alternation restarts the shake animation on each change.
		if(textAnimator_v.GetCurrentAnimatorStateInfo(0).IsName("treme 0")){
		   	textAnimator_v.Play("treme");
		}
		else{					
		   	textAnimator_v.Play("treme 0");
		}
		if(resolution)
		{

			texto_v.text = resolutions_v[num].x.ToString() +" X "+resolutions_v[num].y.ToString();
		}
		if(graphic)
		{
			if(mainData.getIdioma_f() == "Portugues")texto_v.text = graphics_pt[num];
			if(mainData.getIdioma_f() == "English")texto_v.text = graphics_v[num];
		}
		Instantiate(audioMove_v);
	}
}
