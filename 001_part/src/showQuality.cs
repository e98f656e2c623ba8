using UnityEngine;

public class showQuality : MonoBehaviour {
	public controleResolucao scr_s;

	/// <summary>
	/// Re-runs the resolution setup every time this object is enabled.
	/// </summary>
	void OnEnable()
	{
		scr_s.Awake();
	}
}
