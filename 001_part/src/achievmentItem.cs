/*
 * On each enable, tints the icon white if achievement achNum_v is unlocked (value 1), or dark grey
 * otherwise.
 */
using UnityEngine;
using UnityEngine.UI;
public class achievmentItem : MonoBehaviour {
	
	
	public int achNum_v;
	public Image icon_v;
	public mainData mainData_s;
	
	
	void OnEnable () {
		if(achievments.getAchUnity_f(achNum_v) == 1)
			icon_v.color = Color.white;
		else
			icon_v.color = new Color(0.4f, 0.4f, 0.4f, 1f);
	}
}
