/*
 * Resets every listed controleDeMenu to its default when this object is disabled.
 */
using UnityEngine;

public class menureconfig : MonoBehaviour {

	public controleDeMenu []cm_s;
	
	void OnDisable ()
	{
		for (int i = 0; i < cm_s.Length; i++)
			cm_s[i].defaultConfig_f();
	}
}
