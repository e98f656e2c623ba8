/*
 * Walks every index in achievments.getAch_f. When Steam reports ach_i locked but loadAch_f(i)
 * returns 1, it sets the achievement and stores stats. Steps are 0.1 s apart.
 */
using UnityEngine;
using System.Collections;

public class recoverAchievementLocalForSteam : MonoBehaviour {
	private bool Check_It;

	void Start () {
		StartCoroutine("checkAch_f");
	}

	IEnumerator checkAch_f(){
		for(int i = 0 ; i < achievments.getAch_f().Length ; i++){
			// Indices passed while Steam is not initialized are skipped, not retried.
			if(SteamManager.Initialized){
				Steamworks.SteamUserStats.GetAchievement("ach_"+i,out Check_It);
				if(!Check_It){
					if(achievments.loadAch_f(i) == 1){
						Steamworks.SteamUserStats.SetAchievement("ach_"+i);
						Steamworks.SteamUserStats.StoreStats();
						print("Recover achievement "+i);
					}
				}
			}
			yield return new WaitForSeconds(0.1f);
		}
	}
}
