/*
 * When enabled, counts s down from max once per second and shows it. At zero, endTime_f closes the
 * dialog through cancel_s and reapplies the resolution reloaded from mainData.
 */
using UnityEngine;
using System.Collections;

public class countDown : MonoBehaviour {

	public  UnityEngine.UI.Text texto_v;
	public  cancelMenu cancel_s;

	private float s;
	public int max = 10;
	// Use this for initialization
	void OnEnable () {
		s = max;
		StartCoroutine(countDown_f());
	}
	private IEnumerator countDown_f(){
		// Each tick starts the next one, so the count keeps running while the object is enabled.
		yield return StartCoroutine(CoroutineUtil.WaitForRealSeconds(1));
		s--;
		StartCoroutine(countDown_f());
	}
	// Update is called once per frame
	void Update () {
		texto_v.text = s.ToString();
		if(s<=0){
			endTime_f();
			StopCoroutine("countDown_f");
		}
	}
	public void endTime_f(){
		cancel_s.action_f();
		mainData.loadResolution_f();
		GameObject gr = new GameObject("applyResolution");
		applyResolution clone = gr.gameObject.AddComponent<applyResolution>();
		clone.action_f(mainData.getRx_f(),mainData.getRy_f(),mainData.getFullScreen_f(),0,true);
	}
}
