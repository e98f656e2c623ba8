/*
 * Drives a UI power bar that moves along its local x axis each time changeBarrValue_f is called,
 * and resets when it reaches its lower bound or when end_f is called. Awake finds the object
 * tagged Player and stores this bar and its base bar object on that player's component. Awake has
 * to run before Start, because restart_f reads the power-up time through player_s. restart_f sets
 * up the range from the bar's starting position and width. When the value reaches minValue, the
 * bar resets and its base object is hidden.
 */
using UnityEngine;

public class barr : MonoBehaviour {

	public RectTransform mytr;

    public GameObject targetBaseBar_v;

    private float maxValue;

    public float minValue;
    
    public float myValue;

    private Vector3 initialPosition;

    private player player_s;

    private Vector3 refRect;

    /// <summary>
    /// Used only as the 15 default until the first restart_f, which replaces it with the player's
    /// power-up time.
    /// </summary>
    private float maxSeconds = 15;

    
    void Awake(){
       this.player_s = GameObject.FindWithTag("Player").GetComponent<player>();
       this.player_s.barrXPower_s = this;
       this.player_s.barrXPowerBase_v = this.targetBaseBar_v.gameObject;
    }

    void Start(){
    
    if(!this.mytr)
       this.mytr = this.GetComponent<RectTransform>();

        this.initialPosition = this.mytr.localPosition;
        this.restart_f();

  }

  public float getMaxvalue_f(){
    return this.maxValue;
  }

  /// <summary>
  /// Only acts while the base bar is visible, so calling it again on a hidden bar does not reset it
  /// again.
  /// </summary>
  public void end_f(){
    if(this.targetBaseBar_v.gameObject.active){
      this.targetBaseBar_v.gameObject.active = false;
      this.restart_f();
    }
  }

private void restart_f(){
  this.mytr.localPosition = this.initialPosition;
  // The range runs from the start x down by one bar width. For example, x = 50 and width = 200
  // give maxValue 50 and minValue -150.
  this.maxValue = this.mytr.localPosition.x;
  this.minValue = this.maxValue - this.mytr.rect.width;
  this.myValue = this.maxValue;
  this.maxSeconds =this.player_s.mainData_s.getAtualPowerUpTime_f();
}

public void changeBarrValue_f(float frequence) {
  float velBarra = 0;
  // velBarra is still 0 here, so the second term reduces to maxValue * frequence * 5. For example,
  // maxValue 50 and frequence 0.02 give 5, which is added to the proporcao result.
  velBarra = proporcao.getProporcao_f(velBarra,this.minValue,this.maxValue,0,this.minValue / this.maxSeconds * frequence)+ (this.maxValue-velBarra) * (frequence*5) ;

  this.myValue += velBarra;
  this.refRect = this.mytr.localPosition;
  this.refRect.x = this.myValue;
  this.mytr.localPosition = this.refRect;

  // Uses <= rather than == so that a step that jumps past minValue still triggers the reset.
  if (this.myValue <= this.minValue) { 
      
      this.restart_f();
      this.targetBaseBar_v.gameObject.active = false;
    
    }

}}
