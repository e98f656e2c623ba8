/*
 * Frame-rate test that alternates between 30 and 60 fps caps on each run. After a 3-second hold
 * pinned at its start position, it pushes the rigidbody right and counts 0.2-second ticks in the
 * label. When x passes 9.34, it resets and calls Start again with the other cap.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class testeFrameRate : MonoBehaviour {
	public Text t_v;
	bool start;
	Vector3 tr;
	int s;
	string fpsLimit = "60";
	// Use this for initialization
	void Start () {
		tr = transform.position;
		QualitySettings.vSyncCount = 0;
		// fpsLimit starts as 60, so the first run uses a 30 fps cap and later runs alternate.
		if(fpsLimit != "60"){
			Application.targetFrameRate = 60;
			fpsLimit = "60";
		}else{
			Application.targetFrameRate = 30;
			fpsLimit = "30";	
		}
		StartCoroutine("startT");
	}
	IEnumerator addSecond(){
		t_v.text = fpsLimit + "- " + s;
		yield return new WaitForSeconds(0.2f);
		s ++;
		StartCoroutine("addSecond");
	}
	IEnumerator startT(){
		yield return new WaitForSeconds(3);
		s = 0;
		start = true;
		StartCoroutine("addSecond");
	}
	// Update is called once per frame
	void Update () {
		if(!start){
			rigidbody.velocity = Vector3.zero;
			transform.position = tr;
			return;
		}
		rigidbody.AddForce(transform.right * 1000 * Time.deltaTime);
		if(transform.position.x > 9.34f){
			start = false;
			rigidbody.velocity = Vector3.zero;
			transform.position = tr;
			StopCoroutine("addSecond");
			Start();
		}
	}
}
