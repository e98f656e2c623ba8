/*
 * Saves scene_v under the PlayerPrefs key carregarCena, then loads the loadScene scene.
 */
using UnityEngine;

public class loadLevelButton : MonoBehaviour
{
    public string scene_v;
    public void action_f()
    {
        PlayerPrefs.SetString("carregarCena", scene_v);
        Application.LoadLevel("loadScene");
    }
}
