/*
 * Whenever enabled, clears the temporary time-trial and hardcore flags and hides both marker
 * images.
 */
using UnityEngine;
using UnityEngine.UI;

public class resetTimeTrialHardCore : MonoBehaviour {
	public Image timeTrialPoint_v;
	public Image hardCorePoint_v;

	void OnEnable()
	{
		mainData.setTimeTrialModeTemp_f(false);
		mainData.setHardCoreModeTemp_f(false);

		timeTrialPoint_v.enabled = false;
		hardCorePoint_v.enabled = false;
	}
}
