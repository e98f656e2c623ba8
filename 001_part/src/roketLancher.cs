/*
 * Turns a rocket launcher to match the player's facing and plays a turn animation only when the
 * direction string changes. Each physics step it slides the ps_v point along its x axis at 5 units
 * per second toward -0.65 when facing "di", and otherwise toward 0.48.
 */
using UnityEngine;

public class roketLancher : MonoBehaviour
{
    public segue segue_s;
    playerControll pc_s;
    string direcao_v;
    public Animation an_v;
    public Transform ps_v;
    public Transform[] pointShot_v;

    void OnEnable()
    {
        // An empty direction makes the first FixedUpdate play a turn animation whatever the facing
        // is.
        direcao_v = string.Empty;

    }
    void Start()
    {
        // Uses the player control on the object that segue follows. segue_s needs its target set
        // before Start.
        pc_s = segue_s.target_v.GetComponent<playerControll>();
    }

    public Transform getPointShot_f(int evt)
    {
        return pointShot_v[evt];
    }

    void FixedUpdate()
    {

        if (pc_s.getDirection_f() != direcao_v)
        {
            direcao_v = pc_s.getDirection_f();
            if (direcao_v == "di")
            {
                an_v.Play("rocketLancher_vira_es_di");
            }
            else
            {
                an_v.Play("rocketLancher_vira_di_es");
            }
        }
        if (direcao_v == "di")
        {
            if (ps_v.localPosition.x > -0.65f)
            {
                ps_v.Translate((-5) * Time.deltaTime, 0, 0);
            }
        }
        else
        {
            if (ps_v.localPosition.x < 0.48)
            {
                ps_v.Translate((5) * Time.deltaTime, 0, 0);
            }

        }

    }
}
