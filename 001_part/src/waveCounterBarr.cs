/*
 * Drives a wave progress bar that steps along x once per changeBarrValue_f call. The counter c
 * counts the steps. When c reaches the current wave's maxMpWave_v entry, checkPassaWave_f runs. It
 * either resets the bar and replays the next-wave text animation, if setPassou_f(true) was called,
 * or plays a blinking animation. Awake finds the player and the main gameplay object by tag and
 * takes the wave controller for the current difficulty, so Start and every update depend on those
 * tags existing.
 */
using UnityEngine;
using System.Collections;

public class waveCounterBarr : MonoBehaviour {

    private waveControll waveControll_s;
    public nextWaveUpdateTxt nextWaveUpdate_s;
    public mainGamePlay main_s;
	public RectTransform mytr;

  public UnityEngine.UI.Text txtWave_v;

    private float maxValue;

    public float minValue;
    
    public float myValue;

    private Vector3 initialPosition;

    private player player_s;

    private int wave_v;

    private bool passou_v;

    int c = 0; //contrador de mp

    
    void Awake(){
       this.player_s = GameObject.FindWithTag("Player").GetComponent<player>();
       this.main_s = GameObject.FindWithTag("mainGamePlay").GetComponent<mainGamePlay>();
       this.waveControll_s = this.main_s.getWaveC_f(mainData.getDifficulty_f());
       
    }

    /// <summary>
    /// Calls changeBarrValue_f every 0.3 s and restarts itself each time.
    /// </summary>
    private IEnumerator test(){
      yield return new WaitForSeconds(0.3f);
     this.changeBarrValue_f();
     this.StartCoroutine(this.test()); 
    }

    void Start(){
    
    if(!this.mytr)
       this.mytr = this.GetComponent<RectTransform>();

        this.initialPosition = this.mytr.localPosition;
        this.restart_f();
        this.checkQuantBarr_f();
        this.StartCoroutine(this.waitUpdateText());
        
  }

  public void setPassou_f(bool evt){
    this.passou_v = evt;
  }

   private IEnumerator waitUpdateText(){
      yield return new WaitForSeconds(0.1f);
      this.nextWaveUpdate_s.animation.Play();
   }

  public float getMaxvalue_f(){
    return this.maxValue;
  }



public void restart_f(){
  this.mytr.localPosition = this.initialPosition;
  // The range runs from the start x plus the bar width down to 0. For example, x = -100 and width
  // = 280 give maxValue 180.
  this.maxValue = this.mytr.localPosition.x + this.mytr.rect.width;
  this.minValue = 0;
  this.myValue = this.maxValue;

  // Resetting c lets the next wave count its steps from zero.
  this.c = 0;
    
}

public void updateText_f(){
  this.wave_v = mainData.loadWave_f();
  // The display is one higher than the stored wave. For example, a stored 0 shows "1".
  this.txtWave_v.text = (this.wave_v+1).ToString();
}
public void checkPassaWave_f(){

  if(this.passou_v){

    // Playing "none" stops the blinking before the bar resets.
    this.GetComponent<Animator>().Play("none");

    this.restart_f();


    this.nextWaveUpdate_s.animation.Play();

    // The flag is consumed, so one setPassou_f(true) advances the bar only once.
    this.passou_v = false;
  }else{

      this.GetComponent<Animator>().Play("piscaBarraWaveCounter");
      this.checkQuantBarr_f();
       
  }
}


public void changeBarrValue_f(){

  // Once c reaches the current wave's limit, the bar stops moving and the pass check runs instead.
  if(this.c >=this.waveControll_s.maxMpWave_v[this.waveControll_s.getAtualWave_f()]){
    
       this.checkPassaWave_f();
       return;
  }
  

  this.c++;

  float velBarra = 0;
  // The last argument is maxValue divided by the wave's step count. For example, 180 and 30 give
  // 6. The result is subtracted from myValue.
  velBarra = proporcao.getProporcao_f(velBarra,this.maxValue,this.minValue,0,this.maxValue / this.waveControll_s.maxMpWave_v[this.waveControll_s.getAtualWave_f()]);
  this.myValue -= velBarra;

  Vector3 refRect;
  refRect = this.mytr.localPosition;
  refRect.x = this.myValue;
  this.mytr.localPosition = refRect;
}

/// <summary>
/// Re-applies the current myValue to the x position so the bar shows its progress without changing
/// it.
/// </summary>
public void checkQuantBarr_f(){ //valor adiquirido com cálculos de antes em waveControll_s

  

  float velBarra = 0;
  velBarra = proporcao.getProporcao_f(velBarra,this.maxValue,this.minValue,0,this.maxValue / this.waveControll_s.maxMpWave_v[this.waveControll_s.getAtualWave_f()]);

  Vector3 refRect;
  refRect = this.mytr.localPosition;
  refRect.x = this.myValue;
  this.mytr.localPosition = refRect;


}

public void zeraBarr_f(){
      
      // Sets the position and myValue to the same fixed x, so later steps continue from where the
      // bar is drawn.
      Vector3 refPosition = this.mytr.localPosition;
      refPosition.x = 180.7f;
      
      
      this.myValue = 180.7f;
      this.mytr.localPosition = refPosition;

      
      

    }
}
