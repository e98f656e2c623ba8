using UnityEngine;

public class proporcao : MonoBehaviour {

	/// <summary>
	/// Linear remap: 5 from 0..10 into 0..100 gives 50; equal inMin and inMax divide by zero.
	/// </summary>
	public static float getProporcao_f(float currentValue, float inMin, float inMax, float outMin, float outMax){
		float outValue = ((currentValue - inMin) * (outMax - outMin) / (inMax - inMin)) + outMin; 
		return outValue;
	}
}
