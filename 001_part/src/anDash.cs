/*
 * Forwards dash animation events to dash_s. startDashMove also spawns the dash effect at the
 * player's position and rotation before notifying dash_s.
 */
using UnityEngine;

public class anDash : MonoBehaviour {
	public GameObject dash_v;
	public playerControll pc_s;
	public dash dash_s;

	void endDashAn(){
		dash_s.endDashAnEvent_f();
	}

	void endDashMove(){
		dash_s.endDashMoveEvent_f();
	}

	void endDashMoveAir(){
		dash_s.endDashMoveAirEvent_f();
	}

	void endDashImmune(){
		dash_s.endDashImmune_f ();
	}

	void startDashMove(){

		GameObject obj = Instantiate(dash_v,pc_s.transform.position,pc_s.transform.rotation) as GameObject;
		// Facing "es" mirrors the effect on x so it points the other way.
		if(pc_s.getDirection_f () == "es"){
			obj.transform.localScale = new Vector3(-1,1,1);
		}

		dash_s.startDashMoveEvent_f();
	}


}
