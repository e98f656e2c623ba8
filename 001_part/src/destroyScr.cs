using UnityEngine;

public class destroyScr : MonoBehaviour {
//escala1									//baseColider
//cndTails, 	destroyQdoQueda				//u
//loadLevel, 	backLoad					//u
//moveBott, 	BotAction_f					//u
//setTimeAction, setTime_f					//paraEsquerda, peraDireita
//autoDestroy, 								//qualquer coisa que nao do start
//scrollingForKids //levaTom2
//abusolto
//banner
	//obstacle//spike
	//slacturno//strong
	//jumppaga//ndmoista
	//jumpabsoluto//ndmoista
	//maquinarioira//cabos5if (no else)
	//pipocRangeNoSwipeRail

	public MonoBehaviour scr_v;

	public float time_v;
	public bool destroyThis_v;

	void Start () 
	{
		if(scr_v)
		{
			start_f(scr_v,time_v,destroyThis_v);	
		}

	}

	/// <summary>
	/// Removes the component scr after time seconds, and with destroyThis also this component at
	/// the same time; the GameObject stays.
	/// </summary>
	public void start_f(MonoBehaviour scr,float time,bool destroyThis)
	{
		Destroy(scr,time);

		if(destroyThis)
		{
			Destroy(this,time);
		}
	}
}
