/*
 * Shows the player's saved skin at Start. It loads the skin through the player's mainData, finds
 * the entry whose myNum matches it, and enables it with the texture stored under skinType_ plus
 * that number.
 */
using UnityEngine;

#region "CLASS"
public class looks : MonoBehaviour
{
	#region"VARIABLE_CLASS"

	public GameObject[] skins_v;
	#endregion
	#region "START"

	//-------------------------------------------
	//para criar a variavel
	void Start()
	{
		GetComponent<player>().mainData_s.loadSkin_f();
		for(int x=0;x<skins_v.Length;x++)
		{
			if(GetComponent<player>().mainData_s.getSkin_f()==skins_v[x].GetComponent<myNum>().getMyNum_f())
			{
			enableSkin_f(GetComponent<player>().mainData_s.getSkin_f(),PlayerPrefs.GetInt("skinType_"+skins_v[x].GetComponent<myNum>().getMyNum_f()));
			}
		}
	}
	#endregion
	//----------------------------------
	public void enableSkin_f(int skin,int texture)
	{

		// Stores the texture choice before switching, so Start can restore the same texture for
		// this skin on a later run.
		PlayerPrefs.SetInt("skinType_"+skin,texture);
		for(int x=0;x<skins_v.Length;x++)
		{
				//desactve
			skins_v[x].active=false;
			if(x==(skins_v.Length-1))
			{
				//enable
				skins_v[skin].active=true;
				if(skins_v[skin].GetComponent<texture>())
				{
					skins_v[skin].GetComponent<texture>().changeTexture_f(texture);
				}
			}
		}
	}
}
#endregion
