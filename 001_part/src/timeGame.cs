/*
 * Runs a play-time clock shown as hh:mm:ss. Start resumes from the counts held by stats. Each
 * frame, unless time is scaled to zero or an object tagged fade exists, it adds deltaTime, updates
 * the text, rolls over and writes the three counts back to stats.
 */
using UnityEngine;
using UnityEngine.UI;

public class timeGame : MonoBehaviour {
	float secondsCount;
    int minuteCount;
    int hourCount;
	
	public Text timerText;
	
	void Awake () {
		secondsCount = 0;
		minuteCount = 0;
		hourCount = 0;
	}
    void Start()
    {
		if (timerText == null)
			timerText = GetComponent<Text> ();
	
		secondsCount = stats.getSeconds_f();
		minuteCount = stats.getMinutes_f();
		hourCount = stats.getHours_f();
    }
    void Update()
    {
		if(Time.timeScale == 0) return;
		if(GameObject.FindWithTag("fade"))return;
        secondsCount += Time.deltaTime;
        timerText.text = string.Format("{0:00}:{1:00}:{2:00}", hourCount, minuteCount, secondsCount);
        // Minutes roll over at 60 seconds and hours at 60 minutes, at most one rollover per frame.
        if (secondsCount >= 60)
        {
            minuteCount++;
            // The reset drops any fraction above 60; for example, 60.02 seconds becomes 0, not
            // 0.02.
            secondsCount = 0;
        }
        else if (minuteCount >= 60)
        {
            hourCount++;
            minuteCount = 0;
        }
		
		stats.setSeconds_f(secondsCount);
		stats.setMinutes_f(minuteCount);
		stats.setHours_f(hourCount);
    }
}
