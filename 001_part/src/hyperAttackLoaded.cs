/*
 * Static flag, shared by every caller, with a plain getter and setter.
 */
using UnityEngine;

public class hyperAttackLoaded : MonoBehaviour {
	
	public static bool loaded_v = false;
	
	public static bool getLoaded()
	{
		return loaded_v;
	}
	
	public static void setLoaded(bool evt)
	{
		loaded_v = evt;
	}
}
