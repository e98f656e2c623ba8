/*
 * Chooses between the first-run intro and the game at startup. A missing or zero assistiuVideo key
 * shows the pre-intro with its first music. Otherwise endVideo_f runs at once. endVideo_f stores 1
 * under that key, so later launches skip the intro.
 */
using UnityEngine;
using UnityEngine.UI;

public class startGame : MonoBehaviour
{

    public GameObject game_v;
    public GameObject preIntro_v;
    public GameObject intro_v;
	public AudioClip fistMusic_v;
	public musicPlayRandom music_s;

	public MonoBehaviour enableOnEndVideo_s;
	
	public Camera cameraGame_v;

	public Image fade_v;
	
	public AudioSource music_as;
	
	
	/// <summary>
	/// Static, so other objects can tell through the getter that the pre-intro is running.
	/// </summary>
	static bool fazendoPreInstr_v = false;
	
	public static bool getFazendoPreInstr_f()
	{
		return fazendoPreInstr_v;
	}
	
	public static void setFazendoPreInstr_f(bool evt)
	{
		fazendoPreInstr_v = evt;
	}

    void Start()
    {
		// Without a game object, the method returns before the fade and music setup.
		if(!game_v)return;
		fade_v.color = Color.black;
		
       if(PlayerPrefs.GetInt("assistiuVideo") == 0)
	   {
		    fazendoPreInstr_v = true;
			
            game_v.SetActive(false);
            intro_v.SetActive(false);
			preIntro_v.SetActive(true);
			music_s.fistAudio_v = fistMusic_v;
		    music_s.enabled = true;
			music_as.gameObject.SetActive(true);
		}else{
			endVideo_f();
			
			music_as.enabled = true;
			
			music_as.GetComponent<musicPlayRandom>().enabled = true;
			
		}
	   
	    looksData.checkLooksData_f(mainData.loadWave_f());
    }

   public void replayVideo_f()
   {
        intro_v.SetActive(true);
   }
   
   public void playMusicIntro_f()
   {
	   music_s.source_v.enabled = true;
	   music_s.source_v.Stop();
	   music_s.source_v.clip = fistMusic_v;
	   music_s.source_v.Play();
   }

    public void endVideo_f()
    {
		if(music_as)	
		    music_as.GetComponent<musicPlayRandom>().fistAudio_v = null;
		
		if(preIntro_v)
		    preIntro_v.SetActive(false);
			
		intro_v.SetActive(false);
		
		if(game_v)
           game_v.SetActive(true);
		   
		// Toggling the camera off and on restarts it after the swap.
		cameraGame_v.enabled = false;
		cameraGame_v.enabled = true;
		
		enableOnEndVideo_s.enabled = true;
		
		
        PlayerPrefs.SetInt("assistiuVideo", 1);
    }



}
