/*
 * Keeps key bindings in three parallel arrays that share a slot index: action name, keyboard
 * KeyCode and joypad KeyCode. convertStringToKeyCode_f fetches the sibling mainData component and
 * parses its saved key names into KeyCodes, so it must run before the other methods use data. Each
 * setter changes one binding, then checkSavesInput_f writes every slot back through mainData,
 * saves and parses again.
 */
using UnityEngine;

public class inputManager : MonoBehaviour
{
    public string[] keysNames_v;
    public KeyCode[] keysCodeKeyBoard_v;
	public KeyCode[] keysCodeKeyJoyPad_v;
	
	/// <summary>
	/// Action names handed out by the static getters below.
	/// </summary>
	static string horizontal_v = "MovePlayer";
    static string verticalMenu_v = "VerticalMenu";
    static string attack_v = "Attack";
    static string cancel_v = "Cancel";
    static string heal_v = "Heal";
    static string jump_v = "Jump";
    static string menu_v = "Menu";
	static string enemyMenu_v = "EnemyMenu";
	static string ultra_v = "Ultra";
	static string dash_v = "Dash";
    
	mainData data;
	
	KeyCode tempKey;

    public void convertStringToKeyCode_f()
    {
         data = GetComponent<mainData>();
        
         for (int i = 0; i < keysNames_v.Length; i++)
         {   
		    // Empty saved names keep the inspector value; Enum.Parse throws if a name is not a
		    // KeyCode member.
		    if(data.getInputsKeyBoard_f(i)!= string.Empty)
		     keysCodeKeyBoard_v[i] = ((KeyCode)System.Enum.Parse(typeof(KeyCode), data.getInputsKeyBoard_f(i)));
			
			if(data.getInputsKeyJoypad_f(i) != string.Empty)
			 keysCodeKeyJoyPad_v[i] = ((KeyCode)System.Enum.Parse(typeof(KeyCode), data.getInputsKeyJoypad_f(i)));
		 }	
			
			if(data.getAxisLeftInterface_f() == string.Empty)
			data.setAxisLeftInterface_f("Left");
			
			if(data.getAxisRightInterface_f() == string.Empty)
			data.setAxisRightInterface_f("Right");
			
    }

    void checkSavesInput_f()
    {
        for (int i = 0; i < keysNames_v.Length; i++)
        {
            string valueInterface = data.getInputsKeyInterFace_f(i);
			
			print(valueInterface);
			
			// A label starting with Bt marks a joypad slot. Anything else, including a label
			// shorter than two characters, saves the keyboard name.
			if(valueInterface.Length >= 2)
			{
			 if(valueInterface.Substring(0,2) == "Bt")
			 {
			  data.setInputsKeyJoypad_f(i, keysCodeKeyJoyPad_v[i].ToString());
			 }else{
		      data.setInputsKeyBoard_f(i, keysCodeKeyBoard_v[i].ToString());
		     }
			}else{
			  data.setInputsKeyBoard_f(i, keysCodeKeyBoard_v[i].ToString());
			}
		}
        data.saveInputs_f();
		
		convertStringToKeyCode_f();
    }
   

    public KeyCode getCodeKeyBoard_f(string KeyName)
    {
        // If several slots share the name, the last one wins. If none matches, tempKey is returned
        // as left by the previous lookup.
        for (int i = 0; i < keysNames_v.Length; i++)
        {
            if (keysNames_v[i] == KeyName)
            {
                tempKey = keysCodeKeyBoard_v[i];
            }

        }
        return tempKey;
    }
	
	public KeyCode getCodeKeyJoyPad_f(string KeyName)
    {
        for (int i = 0; i < keysNames_v.Length; i++)
        {
            if (keysNames_v[i] == KeyName)
            {
                tempKey = keysCodeKeyJoyPad_v[i];
            }

        }
        return tempKey;
    }

    public void setCodeKeyBoard_f(string KeyName, KeyCode key)
    {
        for (int i = 0; i < keysNames_v.Length; i++)
        {
            if (keysNames_v[i] == KeyName)
            {
                keysCodeKeyBoard_v[i] = key;
            }
        }
        checkSavesInput_f();
    }
	
	public void setCodeKeyJoyPad_f(string KeyName, KeyCode key)
	{
	   for (int i = 0; i < keysNames_v.Length; i++)
        {
            if (keysNames_v[i] == KeyName)
            {
                keysCodeKeyJoyPad_v[i] = key;
            }
        }
        checkSavesInput_f();
	}
	
	

    public static string getHorizontal()
    {
        return horizontal_v;
    }

    public static string getVerticalMenu()
    {
        return verticalMenu_v;
    }

    public static string getAttack()
    {
        return attack_v;
    }

    public static string getCancel()
    {
        return cancel_v;
    }

    public static string getHeal()
    {
        return heal_v;
    }

    public static string getJump()
    {
        return jump_v;
    }

    public static string getMenu()
    {
        return menu_v;
    }

    public static string getEnemyMenu()
    {
        return enemyMenu_v;
    }

    public static string getUltra()
    {
        return ultra_v;
    }

    public static string getDash()
    {
        return dash_v;
    }
}
