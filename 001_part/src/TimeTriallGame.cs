/*
 * Runs a minutes:seconds countdown shown in txt_v. Nothing counts until action sets the time and
 * the game script. After that, start_f ticks once per second and restarts itself. At 0:00 it calls
 * gameOver_f and the component destroys itself.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Collections.Generic;
public class TimeTriallGame : MonoBehaviour {
	
	
	public Text txt_v;
	public int seconds, minutes;
	public int initialSeconds, initialMinutes;
	mainGamePlay main_s;
	
	
	void Start () {
		minutes = initialMinutes;
		seconds = initialSeconds;
		txt_v.text = string.Format ("{0:0}:{1:00}", minutes, seconds);
	}
	
	
	/// <summary>
	/// evt.x holds minutes and evt.y holds seconds, so (2,30) starts at 2:30. Any running countdown
	/// is stopped before a new one starts.
	/// </summary>
	public void action(Vector2 evt , mainGamePlay scr){
		
		
		print("action Time");
		
		main_s = scr;
		
		minutes = (int)evt.x;
		seconds = (int)evt.y;
		
		
		StopCoroutine("start_f");
		StartCoroutine("start_f");
		
		
	}
	
	
	IEnumerator start_f(){
		
		
		bool end = false;
		yield return new WaitForSeconds (1f);
		
		// The zero check happens before decrementing, so 0:00 stays on screen for one full second
		// before game over.
		if (minutes <= 0 && seconds <= 0) {
			
			
			print("end Time!");
			main_s.gameOver_f();
			end = true;
			Destroy(this);
			
			
		}
		if (seconds > 0) {
			seconds--;
		}
		// When seconds run out with minutes left, one minute is borrowed, e.g. 1:00 becomes 0:59.
		else if (minutes > 0) {
			minutes--;
			seconds = 59;
		}
		txt_v.text = string.Format ("{0:0}:{1:00}", minutes, seconds);
		if (end == false) {
			StartCoroutine("start_f");
		}else
			StopCoroutine("start_f");
	}
	
	
	
}
