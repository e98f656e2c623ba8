/*
 * Plays background music at the saved music volume: an optional chosen clip at start, then random
 * clips from audio_v whenever playback stops while the application has focus.
 */
using UnityEngine;

public class musicPlayRandom : MonoBehaviour {
	public AudioClip fistAudio_v;
	public AudioClip[] audio_v;
	public AudioSource source_v;
	public int numMusicStart_v=-1;
	int atualMusic_v;
	bool focus;
	void Awake() {
		source_v=GetComponent<AudioSource>();
		source_v.volume=mainData.getLoadVolumeMusic_f();
	}
	void Start () {
		if(numMusicStart_v>-1) {
			source_v.clip=audio_v[numMusicStart_v];
			atualMusic_v =numMusicStart_v;
			source_v.Play();
		}

		// Runs after the indexed start clip, so fistAudio_v replaces it when both are set.
		if(fistAudio_v!=null) {
			source_v.clip=fistAudio_v;
			source_v.Play();
		}
	}
	public void playRandom_f() {
		int old=atualMusic_v;
		for(int i=0;i<2;i++) {
			atualMusic_v=Random.Range(0,audio_v.Length);
			// Redraws while it picks the previous clip, unless there is only one clip; setting i
			// to 3 ends the loop.
			if(atualMusic_v==old && audio_v.Length>1) {
				i=0;
			} else {
				i=3;
			}
		}
		source_v.clip=audio_v[atualMusic_v];
		source_v.Play();
	}
	void OnApplicationFocus(bool hasFocus) {
		focus=!hasFocus;
	}
	void Update () {
		if(!source_v.isPlaying && focus==false) {
			atualMusic_v=Random.Range(0,audio_v.Length);
			source_v.clip=audio_v[atualMusic_v];
			source_v.Play();
		}
	}
}
