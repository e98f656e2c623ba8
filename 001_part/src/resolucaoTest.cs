using UnityEngine;
using UnityEngine.UI;
 
/// <summary>
/// Holds a Text reference and does nothing else.
/// </summary>
public class resolucaoTest : MonoBehaviour {
	public Text txt;

	// Update is called once per frame
	void Update () {
	
	}
}
