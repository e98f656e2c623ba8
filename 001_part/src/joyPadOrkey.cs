/*
 * Tracks which input device was used last. Pressing any of the first 20 buttons on joystick 1 sets
 * usingPad_v, and a keyboard KeyDown seen in OnGUI clears it.
 */
using UnityEngine;

public class joyPadOrkey : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}
   
   private bool usingPad_v;

   public void OnGUI() {
     
     if(!this.usingPad_v){return;}

     if( Event.current.type == EventType.KeyDown){
        UnityEngine.KeyCode key = Event.current.keyCode;
       
         this.usingPad_v = false;
     }
    }
  

    void Update () {

      if(this.usingPad_v){return;}
      
      // Checks buttons 0 to 19 by their Unity input names.
      for (int i = 0; i < 20; i++) {
          if (Input.GetKeyDown("joystick 1 button "+i)){
            
            this.usingPad_v = true;
          }
      }


  }
}
