using UnityEngine;

public class groundProtege : MonoBehaviour {
	public comumIA comumIA_s;
	public Vector3 position1_v,position2_v;
	
	void Update () {
		if(comumIA_s.getProtege_f()){   
			transform.localPosition = position2_v;
		}else{
			transform.localPosition = position1_v;
		}
	}
}
