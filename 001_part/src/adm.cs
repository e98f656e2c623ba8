/*
 * Holds two static flags with getters and setters. Game-over starts enabled and wave counting
 * starts false, and both keep their values across scene loads.
 */
using UnityEngine;

public class adm : MonoBehaviour {
	private static bool enableGameOver = true;
	private static bool enableCountWave; 

	public static bool getEnableGameOver_f (){
		return enableGameOver;
	}
	
	public static void setEnableGameOver_f (bool evt){
		enableGameOver = evt;
	}

	public static bool getEnableCountWave_f (){
		return enableCountWave;
	}
	
	public static void setEnableCountWave_f (bool evt){
		enableCountWave = evt;
	}

}
