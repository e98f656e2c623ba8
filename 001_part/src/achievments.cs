/*
 * Tracks progress toward twenty numbered achievements (0 to 19) in static counters and decides
 * when each one is earned. Each unlock is recorded in memory, in PlayerPrefs and on Steam.
 * Gameplay code feeds the counters through the plus, set and increment methods. Some of those
 * methods also write to PlayerPrefs at once, so loadAchievementValueSinglePlay_f can restore them.
 * start_f should run before any check so the ach flags reflect saved unlocks. checkAchievment_f
 * compares the counter for an index with its max and, on success, calls setAch_f; notificacaoAch_f
 * wraps that check to show an unlock notification.
 */
using UnityEngine;
using Steamworks;

public class achievments : MonoBehaviour 
{
	const int maxAchievments = 20;

	/// <summary>
	/// One slot per achievement number, sized by maxAchievments; 1 means unlocked and 0 means
	/// locked. It is indexed directly, so a number outside 0..19 throws IndexOutOfRangeException.
	/// </summary>
	static int[] ach = new int[maxAchievments];
	
	public achievmentIdentity achievmentIdentity_s;
	
	static		int 		numInimigosDestruidos;
	
	static   	int 		finishGameHardCore_v; 								//HardCore 0
	static	    int 		finishGameTimeTriall_v; 							//TimeTriall 1
	
	public static int maxGoldParticle_v = 1000; 							//Spirit Collector 2
	
	static 		int 		numInimigosDestruidosUltra;							//speAttackPackou 3
	public static int maxNumInimigosDestruidosUltra_v = 6;
	
	//Sill Merchant 4
	
	static int bounceConceputiveGoldy = 0; 									//Feet Shooter 5
	public static int maxBounceConceputiveGoldy_v = 7; 						//Feet Shooter 5
	
	static int concecutiveStomp  = 0; 										//Big Jumper 6
	public static int maxConcecutiveStomp = 7; 								//Big Jumper 6
	
	static int numStrongSingle = 0; 										//Strong A 7
	public static int maxStrongSingle_v = 30; 								//Strong A 7
	
	//*********************POUER UP ACHIEVMENTS 8***************
	static int[] powerUpCh_v = new int[5]; 									//power Up Achievment 8 - 12
	static int[] powerUpAchNum = {8, 9, 10, 11, 12}; 						//Identity 8 - 12
	/// <summary>
	/// Caps for the five power-up counters: slot i of powerUpCh_v unlocks achievement 8 + i once it
	/// reaches maxPowerUpCh_v[i]. For example, slot 1 needs 30.
	/// </summary>
	public static int[] maxPowerUpCh_v = {15,30,30,20,15}; 					//Max Values Index 8 - 12

	//Bully 13
	static int countbBully = 0; 											//countBully Achiev 13
	public static int maxCountBully_v = 30; 								//countBully Achiev 13
	
	//Spiks 14
	static int countSpiks = 0; 												//Spiks Achiev 14
	public static int maxCountSpiks_v = 30; 								//Spiks Achiev 14
	
	//Spazzy 15
	static int countSpazzy = 0; 											//Spazzy Achiev 15
	public static int maxCountSpazzy_v = 5; 								//Spazzy Achiev 15
	
	//LongRunner 16
	public static int maxWaveLongRunner_v = 30; 							//LongRunner Achiev 16
	
	static int finishGameHard_v; 											//Hard 17
	
	static int countKillNoHit = 0; 											//KillNoHit Summoner 18
	public static int maxCountKillNoHit_v = 30; 							//KillNoHit Summoner 18
	
	static int explosionKills = 0; 											//Explosiance Expert 19
	public static int maxExplosionKills_v = 25; 							//Explosiance Expert 19

	
	/// <summary>
	/// Shared result holder for checkAchievment_f, reset to false at the start of every call.
	/// </summary>
	static bool retorno_v = false;
	
	/// <summary>
	/// Receives Steam's current unlock state before SetAchievement is attempted.
	/// </summary>
	static bool Check_It; 													//Return for save Steam
	
	

	void Awake()
	{
	}
	
	/// <summary>
	/// Clears the counters and MP, and replaces ach and powerUpCh_v with fresh zeroed arrays, in
	/// memory only. The ach_ keys in PlayerPrefs keep their values unless recoverySaveAchievement_f
	/// writes the zeroed array back. The finish-game flags are not reset here.
	/// </summary>
	public static void deleteAchievments_f()
	{
		zeraGoldParticle_f();
		
		numInimigosDestruidos = 0;
		numInimigosDestruidosUltra = 0;
		bounceConceputiveGoldy = 0;
		concecutiveStomp  = 0;
		numStrongSingle = 0;
		countKillNoHit = 0;
		explosionKills = 0;
		countSpazzy = 0;
		countSpiks = 0;
		countbBully = 0;
	
		ach = new int[maxAchievments];
		
		powerUpCh_v = new int[5];
		
	}
	
	public static void setFinishGameHard_f(int evt)
	{
		finishGameHard_v = evt;
	}
	
	public static void setFinishGameTimeTriall_f(int evt)
	{
		finishGameTimeTriall_v = evt;
	}
	
	public static void setFinishGameHardCore_f(int evt)
	{
		finishGameHardCore_v = evt;
	}
	
	/// <summary>
	/// Fills ach from the ach_0..ach_19 keys, where a key never saved reads as 0 (locked). If a
	/// check runs first, a saved unlock looks locked and is granted again.
	/// </summary>
	public static void start_f() 
	{
	    for(int i = 0; i < ach.Length; i++)	
		{
		    ach[i] = loadAch_f(i);
	    }
    }

	//******************************INIMIGO DESTROY**********************************
	public static void destroyInimigoCount_f()
	{
		numInimigosDestruidos++;
	}
	
	//******************************GOLD PARTICLE SPIRIT COLLECTOR 2**********************************
	
	public static void zeraGoldParticle_f()
	{
		stats.setMp_(0);
	}
	
	//********************power Up ACHIEVMENTS 8 - 12***********************************
	
	public static int getPowerUpCh_f(int evt)
	{
		return powerUpCh_v[evt];
	}
	
	/// <summary>
	/// Adds one and saves the total under powerUpCh_&lt;index&gt;, the key
	/// loadAchievementValueSinglePlay_f reads. Once a counter equals its cap it stays there; for
	/// example, slot 4 holds at 15.
	/// </summary>
	public static void plussPowerUpCh_f(int posicao)
	{
		if(powerUpCh_v[posicao] >= maxPowerUpCh_v[posicao])return;
		
		powerUpCh_v[posicao]++;
		PlayerPrefs.SetInt("powerUpCh_"+posicao.ToString(), powerUpCh_v[posicao]);
	}

	/// <summary>
	/// Ignored once the counter has reached its cap, so a finished counter cannot be lowered. The
	/// new value is not saved.
	/// </summary>
	public static void setPowerUpCh_f(int posicao, int value)
	{
		if(powerUpCh_v[posicao] >= maxPowerUpCh_v[posicao])return;
		
		powerUpCh_v[posicao] = value;
	}
	
	public static int getPowerUpMaxValues_f(int posicao)
	{
		return maxPowerUpCh_v[posicao];
	}
	
	
	//***************************SPE ATTACK PACKOU - 3********************************
	
	public static void destroyInimigoUltraCount_f()
	{
		numInimigosDestruidosUltra++;
		print(numInimigosDestruidosUltra);
	}
	
	public static void zeraInimigoUltraCount_f()
	{
		// The kill count is only reset while it is below 6; once reached, it is kept so check case
		// 3 still sees it.
		if(numInimigosDestruidosUltra >= maxNumInimigosDestruidosUltra_v)return;
		numInimigosDestruidosUltra = 0;
	}
	
	//*********************** Sill Merchant - 4 ***********************
	//******************************FEET SHOOTER ACHIEVMENT - 5**********************************
	
	public static void concecutiveBounceGold_f(int evt)
	{
		// Stores the given streak unless it has already reached 7, after which the value stays
		// frozen for case 5.
		if(bounceConceputiveGoldy >= maxBounceConceputiveGoldy_v)return;
		bounceConceputiveGoldy = evt;
	}
	
	//******************************BIG JUMPER ACHIEVMENTS 6**********************************
	public static int getConcecutiveStompy_f()
	{
		return concecutiveStomp;
	}
	
	public static void plussConcecutiveStompy_f()
	{
		// Uses a strict comparison, so with max 7 the count keeps rising until it reaches 8.
		if(concecutiveStomp > maxConcecutiveStomp)return;
		concecutiveStomp++;
	}
	
	public static void zeraConcecutiveStompy_f()
	{
		// A stomp streak that already reached 7 is not reset.
		if(concecutiveStomp >= maxConcecutiveStomp)return;
		concecutiveStomp = 0;
	}
	
	//****************************Strong A -7 *************************
	
	public static int getNumStrongSingle_f()
	{
		return numStrongSingle;
	}
	
	public static void setNumStrongSingle_f(int evt)
	{
		numStrongSingle = evt;
	}
	
	public static void addNumStrongSingle_f(int evt)
	{
		numStrongSingle += evt;
	}
	
	public static void loadAchievementValueSinglePlay_f()
	{
		// Restores the saved power-up, Bully, Spiks, Spazzy and explosion counters; missing keys
		// read as 0.
		for(int i = 0; i < powerUpCh_v.Length; i++)
		 powerUpCh_v[i] = PlayerPrefs.GetInt("powerUpCh_"+i.ToString());

		countbBully = PlayerPrefs.GetInt("countBully");
		countSpiks = PlayerPrefs.GetInt("countSpiks");
		countSpazzy = PlayerPrefs.GetInt("countSpazzy");
		explosionKills = PlayerPrefs.GetInt("explosionKills");
	}
	
	public static void zeraAchievmentsSinglePlay_f()
	{
		// setPowerUpCh_f skips counters already at their cap, so completed power-up counters
		// survive this reset; everything here is zeroed in memory only.
		setPowerUpCh_f(0,0);
		setPowerUpCh_f(1,0);
		setPowerUpCh_f(2,0);
		setPowerUpCh_f(3,0);
		setPowerUpCh_f(4,0);
		
		countbBully = 0;
		
		countSpiks = 0;
		
		countSpazzy = 0;
		
		explosionKills = 0;

		numStrongSingle = 0;
	}
	
	public static void IncrementCountBully_f(int evt)
	{
		// Saves the running total at once; the Spiks and Spazzy methods follow the same pattern
		// with their own keys.
		countbBully += evt;
		PlayerPrefs.SetInt("countBully", countbBully);
	}
	
	public static void IncrementCountSpiks_f(int evt)
	{
		countSpiks += evt;
		PlayerPrefs.SetInt("countSpiks", countSpiks);
	}
	
	public static void IncrementCountSpazzy_f(int evt)
	{
		countSpazzy += evt;
		PlayerPrefs.SetInt("countSpazzy", countSpazzy);
	}
	
	public static int getCountBully_f()
	{
		return countbBully;
	}
	
	public static int getCountSpiks_f()
	{
		return countSpiks;
	}
	
	public static int getCountSpazzy_f()
	{
		return countSpazzy;
	}
	
	//******************Summoner 18 Achievment
	
	public static void setCountKillNoHit_f(int evt)
	{
		// Sets are ignored once the count reaches 30. The increment below has no cap and does not
		// save.
		if(countKillNoHit >= maxCountKillNoHit_v)return;
		countKillNoHit = evt;
	}
	
	public static void incrementCountKillNoHit_f()
	{
		countKillNoHit++;
	}
	
	public static int getCountKillNoHit_f()
	{
		return countKillNoHit;
	}
	
	
	//**************Explosiance Expert AChievmentS 19
	
	public static void setExplosionKillNoHit_f(int evt)
	{
		// Same freeze at 25, but each accepted value is also saved under explosionKills.
		if(explosionKills >= maxExplosionKills_v)return;
		
		explosionKills = evt;
		PlayerPrefs.SetInt("explosionKills", explosionKills);
	}
	
	public static void incrementExplosionNoHit_f()
	{
		explosionKills++;
		PlayerPrefs.SetInt("explosionKills", explosionKills);
	}
	
	public static int getCountExplosionNoHit_f()
	{
		return explosionKills;
	}
	
	public void notificacaoAch_f(int ach, mainData data)
	{
		 // The second condition holds after a successful check because setAch_f has just stored 1
		 // in that slot.
		 if(checkAchievment_f(ach, data) && getAchUnity_f(ach) != 0)
		 {
			 string titulo = string.Empty;
			 titulo = achievmentIdentity_s.getTittle_pt(ach);
			 if(mainData.getIdioma_f() == "English")
			 {
			    titulo = achievmentIdentity_s.getText_ig(ach);
			 }
			 loadch.activeNotificacao_f(achievmentIdentity_s.getIcon_f(ach), achievmentIdentity_s.getTittle_f(ach), ach);
		 }
	}
	
	static void setAchievementSteam_f(int ach)
	{
		// Steam is contacted only when SteamManager reports Initialized, and ach_<number> is set
		// only if Steam does not already have it.
		if(SteamManager.Initialized)
        {
			SteamUserStats.GetAchievement("ach_"+ach, out Check_It);
			if(!Check_It)
			{
			   SteamUserStats.SetAchievement("ach_"+ach);
			   print("conquistou achievement "+ach);
			}
	    }
	}

	/// <summary>
	/// Returns true only when this call newly unlocks ach; an achievement already at 1 returns
	/// false at once, so the inner tests in later cases are always true. Case 13 returns true
	/// directly. Case 16 needs the saved wave to equal exactly 30, so wave 31 does not unlock it.
	/// data is read only by case 4.
	/// </summary>
	public static bool checkAchievment_f(int ach, mainData data)
	{
		retorno_v = false;
		
		//ach["+ach+"] VERIFICA SE JÁ FOI CONQUISTADO, SE NÃO CONTINUA
		if(getAchUnity_f(ach) == 1){
			return  false;
		}
		
		switch(ach)
		{
			case 0://HARD CORE
				   if(finishGameHardCore_v == 1){
					 if(getAchUnity_f(ach) != 1){
					   setAch_f(ach, 1);
					   retorno_v = true;
					    }
				    }
				break;
			case 1://TIME TRIALL
				  if(finishGameTimeTriall_v == 1){
					if(getAchUnity_f(ach) != 1){
					  setAch_f(ach, 1);
					  retorno_v = true;
				    }
				  }
				break;
			case 2://SPIRIT COLLECTOR
				   // This MP total is set back to 0 by zeraGoldParticle_f, so 1000 must be
				   // gathered after the last reset.
				   if(stats.getMp_f() >= maxGoldParticle_v){
				      if(getAchUnity_f(ach) != 1){
					   setAch_f(ach, 1);
					   retorno_v = true;
					  }
				    }
					
				break;
			case 3://SPE PACKOU
				   if(numInimigosDestruidosUltra >= maxNumInimigosDestruidosUltra_v){
				    if(getAchUnity_f(ach) != 1){
					 setAch_f(ach, 1);
					 retorno_v = true;
					 }
				   }
				
				break;
			case 4://SILL MERCHANT
				   if(data.returnMaxSill_f() == true){
					if(getAchUnity_f(ach) != 1){
				      setAch_f(ach, 1);
					  retorno_v = true;
				   }
				 }
				break;
			case 5: //FEET SHOOTER
				    if(bounceConceputiveGoldy >= maxBounceConceputiveGoldy_v){
					   if(getAchUnity_f(ach) != 1){
					    setAch_f(ach, 1);
				        retorno_v = true;
					   }
					}
				break;
			case 6://BIG JMPER
				    if(concecutiveStomp >= maxConcecutiveStomp){
						if(getAchUnity_f(ach) != 1){
				         setAch_f(ach, 1);
						 retorno_v = true;
					     }
						}
				break;
			case 7://STRONG A
				   if(numStrongSingle >= maxStrongSingle_v){
					   if(getAchUnity_f(ach) != 1){
					      setAch_f(ach, 1);
					      retorno_v = true;
					   }
					  }
				break;
			case 8://POWER UP 1
				   if(powerUpCh_v[0] >= maxPowerUpCh_v[0]){
						setAch_f(ach, 1);
						retorno_v = true;
						print("atribuindo retorno = "+retorno_v);
				      }
				break;
			case 9://POWER UP 2
				   if(powerUpCh_v[1] >= maxPowerUpCh_v[1]){
					     setAch_f(ach, 1);
						 retorno_v = true;
				    }
				break;
			case 10://POWER UP 3
				   if(powerUpCh_v[2] >= maxPowerUpCh_v[2]){
					     setAch_f(ach, 1);
						 retorno_v = true;
				    }
				break;
			case 11://POWER UP 4
				   if(powerUpCh_v[3] >= maxPowerUpCh_v[3]){
					     setAch_f(ach, 1);
						 retorno_v = true;
				    }
				break;
			case 12://POWER UP 5
				   if(powerUpCh_v[4] >= maxPowerUpCh_v[4]){
					     setAch_f(ach, 1);
						 retorno_v = true;
				    }
				break;
			case 13://BULLY
				   if(countbBully >= maxCountBully_v){
					     setAch_f(ach, 1);
					     return true;
				    }
				break;
			case 14://SPIKS
				   if(countSpiks >= maxCountSpiks_v){
					     setAch_f(ach, 1);
						 retorno_v = true;
				    }
				break;
			case 15://SPAZZY
				   if(countSpazzy >= maxCountSpazzy_v){
					     setAch_f(ach, 1);
						 retorno_v = true;
				    }
				break;
			case 16://LONG RUNNER
				   if(mainData.loadWave_f() == maxWaveLongRunner_v){
					   if(getAchUnity_f(ach) != 1){
					     setAch_f(ach, 1);
						 retorno_v = true;
					}
				    }
				break;
			case 17://HARD
				   if(finishGameHard_v == 1){
					      if(getAchUnity_f(ach) != 1){
					        setAch_f(ach, 1);
						    retorno_v = true;
						 }
				    }
				break;
			case 18://SUMMONER
				   if(countKillNoHit >= maxCountKillNoHit_v){
					       if(getAchUnity_f(ach) != 1){
						    setAch_f(ach, 1);
						    retorno_v = true;
						   }
				    }
				break;
			case 19://EXPLOSIANCE
				   if(explosionKills >= maxExplosionKills_v){
					   if(getAchUnity_f(ach) != 1){
					     setAch_f(ach, 1);
						 retorno_v = true;
					    }
				    }
				break;
				
		}
		
		return retorno_v;
	}
	

	
	
	/// <summary>
	/// Steam first, then the in-memory flag, then the ach_&lt;ch&gt; key.
	/// </summary>
	static void setAch_f(int ch, int value)
	{
		setAchievementSteam_f(ch);
		ach[ch] = value;
		saveAch_f(ch, value);
    }
	
	public static void recoverySaveAchievement_f()
	{
		// Writes every slot back to the same ach_<i> keys that start_f and loadAch_f read.
		for(int i = 0; i < ach.Length; i++)
		{
		   PlayerPrefs.SetInt("ach_"+i.ToString(), ach[i]);
		}
	}
	
	static void saveAch_f(int ch, int value)
	{
		string achName = "ach_" + ch.ToString();
		
	    PlayerPrefs.SetInt(achName, value);
	}
	
	public static int loadAch_f(int ch)
	{
	   return PlayerPrefs.GetInt("ach_"+ch);
    }

	public static int getAchUnity_f(int ch)
	{
		return ach[ch];
	}
	
	public static int[] getAch_f()
	{

		return ach;
	}
}
