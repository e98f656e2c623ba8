/*
 * Static table of look names and of the wave numbers that unlock them. Unlock state lives in
 * PlayerPrefs as look_ plus the look index, where 1 means unlocked. Waves unlock looks in index
 * order, and notifications are tracked per look under notiLook_ keys. bakupSave_f and
 * recoverySave_f copy these flags to memory and back.
 */
using UnityEngine;

#region "CLASS"
public class looksData : MonoBehaviour
{
	#region "VARIABLE_LOCAL"

	static string[] looksNames_v = {
		"Normal",
		"BlackPower",
		"CowBoy",
		"Vikin",
		"Spiky",
		"Mafia",
		"Sayadin",
		"Real"
	};
	
	static int[] lookSave_v;
	/// <summary>
	/// Holds seven waves for eight names, so loops bounded by this array reach looks 0 to 6 only,
	/// and the last look, Real, is handled apart.
	/// </summary>
	static int[] waveGetLook_v = {0,1,3,7,11,15,19};
	#endregion

	#region "FUNCTIONS"
	//-------------------------------------
	static public void bakupSave_f()
	{
		lookSave_v = new int[looksNames_v.Length];
		for(int x=0;x<lookSave_v.Length;x++)
		{
			lookSave_v[x]=PlayerPrefs.GetInt("look_"+x);
		}
	}
	//--------------------------------------
	static public void recoverySave_f()
	{
		// When no backup exists yet, it takes one now instead of writing anything.
		if(lookSave_v!=null)
			for(int x=0;x<lookSave_v.Length;x++)
			{
				PlayerPrefs.SetInt("look_"+x,lookSave_v[x]);
			}
		else
			bakupSave_f();
	}
	//---------------------------------------
	static public int getWaveLook(int num)
	{
		return waveGetLook_v[num];
	}
	//-----------------------------------------------------
	static public string getLooksNames_f(int num)
	{
		return looksNames_v[num];
	}
	//---------------------------------------
	//verifica a save de cada skin
	static public int loadLookSave_f(string name_v)
	{
		// Stays -1 when the name is not in the list.
		int num=-1;
		
		for(int x=0;x<looksNames_v.Length;x++)
		{
			if(looksNames_v[x] == name_v)
				num= PlayerPrefs.GetInt("look_"+x);
		}
		return num;
		
	}
	static public int getSaveForNum_f(int num)
	{
		return PlayerPrefs.GetInt("look_"+num);
	}
	//----------------------------------------------
	static public void saveLookSave_f(string name_v,int value)
	{
		// Real is the last name and lies past the wave list, so it is written here; the loop below
		// only covers indexes below waveGetLook_v.Length.
		if(name_v == looksNames_v[looksNames_v.Length-1])
			PlayerPrefs.SetInt("look_"+(looksNames_v.Length-1).ToString(),value);
		
		for(int x=0;x<waveGetLook_v.Length;x++)
		{
			if(looksNames_v[x] == name_v)
				PlayerPrefs.SetInt("look_"+x,value);
		}
	}

	//-------------------------------------------------
	static public void checkLooksData_f(int atualWave)
	{
		//picaretagem force bruta para funcionar kkkkk
		for(int x=0;x<waveGetLook_v.Length;x++)
		{
			// For example, at wave 7 the waves 0, 1, 3 and 7 are reached, so looks 0 through 3 are
			// set as unlocked.
			if(atualWave>=waveGetLook_v[x]){
				
				if(PlayerPrefs.GetInt("look_"+x)!=1)
					PlayerPrefs.SetInt("look_"+x,1);
			}
		}
	}

	//-----------------------------------------------
	//retorna o num da skin que foi habilitada
	//e reseta o contador
	static public int checkLookEnableNoti_f(int atualWave)
	{
		int num=-1;
		if(atualWave!=-1)
		{
			
			for(int x=0;x<waveGetLook_v.Length;x++)
			{
				// Index 0, unlocked from wave 0, passes this test but is never reported, because
				// of the x != 0 check.
				if(PlayerPrefs.GetInt("look_"+x) == 1 && PlayerPrefs.GetInt("notiLook_"+x) != 1)
				{
					//reseta a contagem
					if (x != 0)
					{
						PlayerPrefs.SetInt ("notiLook_" + x.ToString (), 1);
						num = x;
						// Pushing x past the end stops the loop after the first new unlock, so
						// each call returns at most one look to notify.
						x = 20000;
					}

				}
			}
		}
		else
		{
			// Passing -1 marks the look at the last wave index as notified, sets allLooks and
			// unlocks Real.
			PlayerPrefs.SetInt("notiLook_"+(waveGetLook_v.Length-1).ToString(),1);
			PlayerPrefs.SetInt("allLooks",1);
			saveLookSave_f("Real",1);
		}
		
		
		
		return num;
	}
	#endregion
}
#endregion
