/*
 * Waits time_v seconds after Start and then loads a scene. With loadingByte_v it stores
 * levelname_v in PlayerPrefs as carregarCena and opens the scene named loadScene; otherwise it
 * opens levelname_v or the scene returned by mainData.getLastScene_f.
 */
using UnityEngine;
using System.Collections;

public class loadLevelInTime : MonoBehaviour {
	
	public string levelname_v;
	public float time_v;
	public bool loadLastScene_v,loadingByte_v;

	void Start ()
	{
		StartCoroutine(action_f());
	}

	IEnumerator action_f ()
	{
	yield return new WaitForSeconds(time_v);

	if(loadingByte_v==true)
	{
		PlayerPrefs.SetString("carregarCena",levelname_v);
		Application.LoadLevel("loadScene");

	}
	else
	{
		if(loadLastScene_v==false)
		Application.LoadLevel(levelname_v);
		if(loadLastScene_v==true)
		Application.LoadLevel(mainData.getLastScene_f());
	}

	}
}
