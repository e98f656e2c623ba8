/*
 * Loads the saved inputs through the assigned mainData when the menu starts.
 */
using UnityEngine;

#region "CLASS"
public class mainMenu : MonoBehaviour
{
	public mainData mainData_s;

	void Start()
	{
		mainData_s.loadInputs_f();
	}
}
#endregion
