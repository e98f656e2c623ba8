/*
 * Each time the object is enabled, switches listed objects and scripts on, then switches others
 * off, then plays animations. Because activation runs first, an entry in both lists ends inactive.
 * Null entries are skipped.
 */
using UnityEngine;

public class startConfigEnableMenu : MonoBehaviour 
{
	
	public GameObject[] objInative_v;
	
	public GameObject[] objActive_v;
	
	public MonoBehaviour[] scrActive_v;
	
	public MonoBehaviour[] scrInactive_v;
	
	public Animation[] playAnimation_v;
	
	public string[] animationName_v;
	
	// Use this for initialization
	void OnEnable () 
	{
		active_f();
		inactive_f();
		animationPlay_f();
	}
	
	void animationPlay_f()
	{
		// animationName_v is paired by index with playAnimation_v and must be at least as long. An
		// empty name plays the default clip.
		for(int i = 0; i < playAnimation_v.Length; i++)
		{
			if(playAnimation_v[i])
			{
			  if(animationName_v[i] != string.Empty)
			  {
				  playAnimation_v[i].Play(animationName_v[i]);
			  }else{
				  playAnimation_v[i].Play();
			      }
			  }
			 }
    }

	void active_f()
	{
	    for(int i = 0; i < objActive_v.Length; i++)
	    {
		   if(objActive_v[i]){
		      objActive_v[i].active = true;
		      }
	      }
	      
	   for(int i = 0; i < scrActive_v.Length; i++)
	   {
		   if(scrActive_v[i]){
			   scrActive_v[i].enabled = true;
		   }
	   }
    }
    
    void inactive_f()
    {
		for(int i = 0; i < objInative_v.Length; i++)
		{
			if(objInative_v[i]){
				objInative_v[i].active = false;
		    }
		}
		
		for(int i = 0; i < scrInactive_v.Length; i++)
		{
			if(scrInactive_v[i])
			{
				scrInactive_v[i].enabled = false;
			}
		}

    }
	
}
