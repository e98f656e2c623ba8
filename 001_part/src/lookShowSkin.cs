/*
 * Each frame it compares the PlayerPrefs key waitSkin with each skin's myNum number. On a match it
 * shows only the skin at that index, picking texture 1 or 0 from whether type2_v is enabled.
 */
using UnityEngine;
using UnityEngine.UI;


public class lookShowSkin : MonoBehaviour
{
	
	public GameObject[] skins_v;
	public Image type2_v;
	
	void Update ()
	{
		for(int x=0;x<skins_v.Length;x++)
		{
			if(PlayerPrefs.GetInt("waitSkin")==skins_v[x].GetComponent<myNum>().getMyNum_f())
			{
				enableSkin_f(PlayerPrefs.GetInt("waitSkin"));
			}
		}
	}
	//------------------------------------------------
	public void enableSkin_f(int skin)
	{
		for(int x=0;x<(skins_v.Length);x++)
		{
				//desactve
				skins_v[x].active=false;
			// The chosen skin is turned on only on the last pass, after every skin, itself
			// included, has been turned off. The skin number is used as an index into skins_v, so
			// it must be within range.
			if (x == (skins_v.Length - 1))
			{
				//enable
				skins_v[skin].active=true;
				if(skins_v[skin].GetComponent<texture>())
				{
					if(type2_v.enabled == true)
					{
						skins_v[skin].GetComponent<texture>().changeTexture_f(1);

					}
					if(type2_v.enabled == false)
					{
						skins_v[skin].GetComponent<texture>().changeTexture_f(0);

					}
				}
			}
		}
	}
}
