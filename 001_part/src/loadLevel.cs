using UnityEngine;
using System.Collections;

/// <summary>
/// Loads name_v on release, but only if the press began on this button and the pointer never left
/// it.
/// </summary>
public class loadLevel : MonoBehaviour 
{
	public Color overC;
	private Color defaultC;

	private bool over_v;

	public GameObject audio_v;

	public string name_v;

	//agora com blackout
	public bool blackout_v;
	public GameObject blackoutObj_v;

	void Start () 
	{
		defaultC = renderer.material.color;
	}
	
	void OnMouseDown()
	{
		renderer.material.color = overC;
		over_v = true;
		Object obj_v = Instantiate(audio_v);
	}

	void OnMouseUp()
	{
		renderer.material.color = defaultC;
		// action reads over_v, so it must run before the flag is cleared.
		action();
		over_v = false;
	}
	
	void OnMouseExit()
	{
		renderer.material.color = defaultC;
		over_v = false;
	}

	void action()
	{
		//baseColider
		//tambem a escala 1
		if(over_v)
		{
			//isso aqui fica em todas, no depois de clicar,
			//seja escala 1, nucleo ou maisoumeo, pois cada um tem 2 tipos de load level

			if(!blackout_v)
			{
				Application.LoadLevel(name_v);
			}
			else
			{
				StartCoroutine(blackout_f());
			}
		}
	}

	IEnumerator blackout_f()
	{
		Object obj_v = Instantiate(blackoutObj_v);

		// The level loads one second after the blackout object is spawned.
		yield return new WaitForSeconds(1f);//com musica é 0.5

		Application.LoadLevel(name_v);
	}
}
