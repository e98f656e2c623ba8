/*
 * Runs two frame countdowns in Update. The first starts at two frames on enable and ends by
 * showing only the first mainData.getResistenciaNum_f() entries of child_v. The second keeps cm_s
 * disabled until it calls actionOnClickActives_f on the given itemControle.
 */
using UnityEngine;

public class propostaCompraResist : MonoBehaviour {
	public controleDeMenu cm_s;
	public GameObject[]   child_v;

	private bool concluido_v = true;
	private bool concluido2_v = true;
	private int  count_v;
	private int  count2_v;
	
	private itemControle   scrInativeWait_s;

	void OnEnable()
	{
		checkChild_f(2);
	}
	
	public void checkChild_f(int maxCount)
	{
		count_v = maxCount;
		concluido_v = false;
	}
	
	public void waitInative_f(int maxCount,itemControle scr)
	{
		cm_s.enabled = false;
		scrInativeWait_s = scr;
		count2_v = maxCount;
		concluido2_v = false;
	}
	
	void Update () {
		if(!concluido_v)
		{	
			// With maxCount 2 the count goes 2→1→0 over two Updates, and the action runs on the
			// third.
			if(count_v > 0)
			{
				count_v--;
			}else{
				concluido_v = true;
				count_v = 0;
				check();
			}
		}

		if(!concluido2_v)
		{	
			if(count2_v > 0)
			{
				count2_v--;
			}else{
				concluido2_v = true;
				count2_v = 0;
				scrInativeWait_s.actionOnClickActives_f();
				cm_s.enabled = true;
			}
		}
	}
	
	void check()
	{
		for(int i = 0;i<child_v.Length;i++)
		{
			if(i < mainData.getResistenciaNum_f())
			{
				child_v[i].active = true;
			}else{
				child_v[i].active = false;
			}
		}
	}
}
