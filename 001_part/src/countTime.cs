/*
 * Stopwatch shown as m:ss. action restarts a one-second tick that rolls 60 seconds into a minute.
 * stopTime_f shows the last time in lastTxt_v for two seconds and resets to the initial time.
 */
using UnityEngine;
using System.Collections;

public class countTime : MonoBehaviour {

	public UnityEngine.UI.Text txt_v;

	public int seconds;
	public int minutes;

	public int initialSeconds;
	public int initialMinutes;

	public UnityEngine.UI.Text lastTxt_v;
	// Use this for initialization
	void Start () {
		resetTime_f();
	}
	private void resetTime_f()
	{
		minutes = initialMinutes;
		seconds = initialSeconds;
		// Seconds are padded to two digits, so 1 minute 5 seconds shows "1:05".
		txt_v.text = string.Format("{0:0}:{1:00}",minutes,seconds);
	}
	public void stopTime_f(){
		lastTxt_v.text = txt_v.text; 
		if(txt_v.enabled)
		{
			StartCoroutine("lastText_f");
		}
		StopCoroutine("start_f");
		resetTime_f();
	}
	private IEnumerator lastText_f(){
		lastTxt_v.enabled = true;
		yield return new WaitForSeconds(2);
		lastTxt_v.enabled = false;
	}
	public void action(){
		StopCoroutine("start_f");
		StartCoroutine("start_f");
	}
	private IEnumerator start_f(){
		bool end = false;
		yield return new WaitForSeconds(1);
		seconds++;
		if(seconds>59)
		{
			minutes++;
			seconds = 0;
		}
		txt_v.text = string.Format("{0:0}:{1:00}",minutes,seconds);
		
		if(end){
			StopCoroutine("start_f");
		}
		else{
			StartCoroutine("start_f");
		}
	}
}
