/*
 * Plays a short clip over the main music. action_f sets the clip volume from the saved music
 * volume, scales the main track by multiVolPrincipal and plays the chosen clip. Once the clip
 * stops, Update raises the main volume by 0.1 per frame until it reaches the saved level.
 */
using UnityEngine;

public class temaCurto : MonoBehaviour {
	public AudioClip[] audio_v;
	public AudioSource source_v;
	public AudioSource musicaPrincipal_s;
	private bool focus;
	private bool end;
	void Start(){
		source_v = GetComponent<AudioSource>();
	}
	public void action_f(int numClip,float multiVolPrincipal){
		source_v.volume = mainData.getLoadVolumeMusic_f();
		musicaPrincipal_s.volume = mainData.getLoadVolumeMusic_f() * multiVolPrincipal;
		source_v.Stop();
		source_v.clip = audio_v[numClip];
		source_v.Play();
		end = false;
	}
	void OnApplicationFocus(bool hasFocus)
	{		
		// focus is true while the app lacks focus, which pauses the fade-back in Update.
		focus = !hasFocus;
	}
	void Update(){
		if(!source_v.isPlaying && !focus && !end && musicaPrincipal_s){
			if(musicaPrincipal_s.volume < mainData.getLoadVolumeMusic_f()){
				musicaPrincipal_s.volume += .1f;
			}else{
				musicaPrincipal_s.volume = mainData.getLoadVolumeMusic_f();
				end = true;
			}
		}
	}
}
