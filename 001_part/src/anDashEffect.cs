/*
 * Relays an animation event to dash_s, cancelling the dash punch.
 */
using UnityEngine;

public class anDashEffect : MonoBehaviour {
	public dash dash_s;

	public void endPunch_s (){
		dash_s.cancelDashPunch_f ();
	}




}
