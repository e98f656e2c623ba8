/*
 * Awake finds the object tagged notiAchievment, hides it and keeps it in a static field. Start
 * runs achievments.start_f, and the static activeNotificacao_f fills that popup's icon and title
 * and shows it again.
 */
using UnityEngine;
using UnityEngine.UI;

#region "CLASS"
public class loadch : MonoBehaviour
{
	#region "VARIABLE_GLOBAL"
	static GameObject notificacao_v;

	#endregion

	#region "VARIABLE_CLASS"
	Vector3 localPositionSelect_v;

	#endregion

	#region "START"
	private void Awake()
	{
		if(GameObject.FindWithTag("notiAchievment"))
		{
			notificacao_v=GameObject.FindWithTag("notiAchievment");
			notificacao_v.SetActive(false);
		}
	}
	//-------------------------------------------
	//para criar a variavel
	void Start()
	{
		achievments.start_f();
	}

	#endregion

	#region "FUNCTIONS"
	/// <summary>
	/// Relies on a loadch Awake having found the tagged object first; the static field is not
	/// checked for null here.
	/// </summary>
	static public void activeNotificacao_f(Sprite icon,string tittle,int numAchievment)
	{
		Transform select = notificacao_v.transform.Find("an/select").transform;
		// Turning the popup off before filling it makes the SetActive(true) below a real
		// activation, even when the popup is already showing.
		notificacao_v.SetActive(false);
		notificacao_v.transform.Find("an/icon").GetComponent<Image>().sprite=icon;
		notificacao_v.transform.Find("an/txtTittle").GetComponent<Text>().text=tittle;
		notificacao_v.SetActive(true);

	}


	#endregion
}
#endregion
