/*
 * When enabled, fills the sibling Text with one stat chosen by the flags. Later flags overwrite
 * earlier ones, and no flag leaves "0".
 */
using UnityEngine;
using UnityEngine.UI;

public class showStats : MonoBehaviour
{
    public bool mp_v;
    public bool time_v;
    public bool taken_v;
    public bool delivered_v;

    string conteudo;
    void OnEnable()
    {
        conteudo = "0";
        Text texto = GetComponent<Text>();

        if (mp_v)
        {
            conteudo = stats.getMp_f().ToString();
        }

        if (time_v)
        {
            // Each part prints with at least two digits, and the float seconds are rounded, so
            // 59.6 shows as 60.
            conteudo = string.Format("{0:00}:{1:00}:{2:00}", stats.getHours_f(), stats.getMinutes_f(), stats.getSeconds_f());
        }

        if (taken_v)
        {
            conteudo = stats.getHitTaken_f().ToString();
        }

        if (delivered_v)
        {
            conteudo = stats.getHitDelivered_f().ToString();
        }

        texto.text = conteudo;
    }


}
