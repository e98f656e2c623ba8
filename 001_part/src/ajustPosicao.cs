/*
 * At start, picks the right-facing (di) or left-facing (es) pose from cm_s.direcao_v, and applies
 * it to obj only when the loaded scene matches the flag set for that scene.
 */
using UnityEngine;

public class ajustPosicao : MonoBehaviour {
	public Transform obj;
	private Vector3 rt;
	private Vector3 ps;
	public Vector3 rt_es;
	public Vector3 ps_es;
	public Vector3 rt_di;
	public Vector3 ps_di;
	public bool foraNucleo;
	public bool nucleo;
	public constanteMove cm_s;
	// Use this for initialization
	void Start () {
		// Any direction other than "di" falls back to the es pose.
		if(cm_s.direcao_v == "di"){
			rt = rt_di;
			ps = ps_di;
		}else{
			rt = rt_es;
			ps = ps_es;
		}

		if ((Application.loadedLevelName == "gamePlayNucleo" && nucleo) ||
		    (Application.loadedLevelName == "gamePlay" && foraNucleo)
		    ){
				obj.localPosition = ps;			
				obj.localEulerAngles = rt;
		    }
	}
}
