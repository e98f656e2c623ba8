/*
 * Resets all Steam user stats and achievements at Start when resetStats_v is set, and shuts the
 * Steam API down on quit.
 */
using UnityEngine;

public class quitSteamAPI : MonoBehaviour {
	public bool resetStats_v;

	void Start () {
		if(SteamManager.Initialized && resetStats_v){
			Steamworks.SteamUserStats.ResetAllStats(true);
		}
	}
	
	void OnApplicationQuit(){
		if(SteamManager.Initialized){
			Steamworks.SteamAPI.Shutdown();
		}
	}
}
