/*
 * In time-trial mode, moves rt to newP's local position on Awake.
 */
using UnityEngine;

public class changePositionBarrTimetriall : MonoBehaviour {

	public RectTransform newP;
	public RectTransform rt;
	// Use this for initialization
	void Awake () {
		if(mainData.getTimeTrialMode_f())
		{
			rt.localPosition = newP.localPosition;
		}
	}
}
