/*
 * Each time the object is enabled, it dims its button and icon child images to 40% gray if the
 * look named like this GameObject is not saved as unlocked (value 1), and sets them to white if it
 * is.
 */
using UnityEngine;
using UnityEngine.UI;

#region "CLASS"
public class lookCheckData : MonoBehaviour
{
	#region"VARAIBLES"
	//-------------
	//-----------------

	#endregion

	#region"VARAIBLES_USER"
	//-----------------
	private itemControle item_s;
	private Image imageInative_v,imageInative2_v;	

	#endregion

	#region "START_UPDATE"
	//================================
	//start
	private void Awake ()
	{
		imageInative_v = transform.Find("button").GetComponent<Image>();
		imageInative2_v = transform.Find("icon").GetComponent<Image>();
	}

	private void OnEnable()
	{
		item_s = GetComponent<itemControle>();
		
		// loadLookSave_f returns -1 for a name that is not in the look list, so such entries are
		// dimmed too.
		if(looksData.loadLookSave_f(name) != 1)
		{
			imageInative_v.color = new Color(0.4f,0.4f,0.4f,1); 
			imageInative2_v.color = new Color(0.4f,0.4f,0.4f,1); 


		}
		else
		{
			imageInative_v.color = Color.white; 
			imageInative2_v.color = Color.white; 

		}
	}

	#endregion
}
#endregion
