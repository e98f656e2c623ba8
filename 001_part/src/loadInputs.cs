/*
 * Calls loadInputs_f on the mainData assigned in the Inspector once, when the object starts.
 */
using UnityEngine;

#region "CLASS"
public class loadInputs : MonoBehaviour
{
	#region "VARIABLE_CLASS"
	public mainData mainData_s;

	#endregion

	#region "START"
	//-------------------------------------------
	//para criar a variavel
	void Start()
	{
		mainData_s.loadInputs_f();
	}
	#endregion
}
#endregion
