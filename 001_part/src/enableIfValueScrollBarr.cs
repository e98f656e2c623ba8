using UnityEngine;
using UnityEngine.UI;

public class enableIfValueScrollBarr : MonoBehaviour {

	public RectTransform barr_v;
	public float limitPosition;
	public Image eu;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Shows the image only while the bar's local y is at or above limitPosition.
		if(barr_v.localPosition.y >= limitPosition){
			eu.enabled = true;
		}else{
			eu.enabled = false;
		}
	}
}
