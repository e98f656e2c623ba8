/*
 * Calls the static stats.loadStats_f once when the scene starts.
 */
using UnityEngine;

#region "CLASS"
public class loadStats : MonoBehaviour
{
	#region "VARIABLE_CLASS"

	#endregion

	#region "START"
	//-------------------------------------------
	//para criar a variavel
	void Start()
	{
		stats.loadStats_f();
	}
	#endregion
}
#endregion
