/*
 * On each enable, writes the keyboard key bound to the action named by input_v into this object's
 * Text, looking the key code up through inputManager; unknown names leave the text unchanged.
 */
using UnityEngine;
using UnityEngine.UI;

public class txtShowInput : MonoBehaviour {
	public string input_v;
    public inputManager inputManager_s;
    
	void OnEnable () {
		switch (input_v) {
		case "Heal":
			GetComponent<Text>().text = checkKey(inputManager_s.getCodeKeyBoard_f(inputManager.getHeal()).ToString());
			break;
		case "Suha":
			GetComponent<Text>().text = checkKey(inputManager_s.getCodeKeyBoard_f(inputManager.getUltra()).ToString());
			break;
		case "Jump":
			GetComponent<Text>().text = checkKey(inputManager_s.getCodeKeyBoard_f(inputManager.getJump()).ToString());
			break;
		case "Attack":
			GetComponent<Text>().text = checkKey(inputManager_s.getCodeKeyBoard_f(inputManager.getAttack()).ToString());
			break;
		default:
			break;
		}
	}
	/// <summary>
	/// Shortens arrow key names, so UpArrow shows as Up; all other names pass through unchanged.
	/// </summary>
	string checkKey (string st)
	{
		string str = st;
				if (str == "UpArrow"){str = "Up";}
				if (str == "DownArrow"){str = "Down";}
				if (str == "LeftArrow"){str = "Left";}
				if (str == "RightArrow"){str = "Right";}
		return str;
	}
}
