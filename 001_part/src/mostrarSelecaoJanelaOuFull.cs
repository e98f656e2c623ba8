/*
 * On each enable, passes 1 to the menu's changeSpriteSelect_f when full screen is saved, otherwise
 * 0.
 */
using UnityEngine;

public class mostrarSelecaoJanelaOuFull : MonoBehaviour
{
    public controleDeMenu cm_s;
    void OnEnable()
    {
        int n = 0;
        if (mainData.getFullScreen_f()) n = 1;
        cm_s.changeSpriteSelect_f(n);
    }
}
