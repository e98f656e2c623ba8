/*
 * On Awake, sets this object's AudioSource volume from the value returned by
 * mainData.getLoadVolumeMusic_f.
 */
using UnityEngine;

public class getVolumeMusic : MonoBehaviour {
/******************************************************************************/
/*  Referências                                                               */
/******************************************************************************/
private AudioSource source_v;

	void Awake () {
		source_v = GetComponent<AudioSource>();
		source_v.volume = mainData.getLoadVolumeMusic_f();
	}
	
}
