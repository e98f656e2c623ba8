/*
 * Sets up a scene with its own music and a counter of two calombo objects. Awake chooses the
 * special music and resets the wave only the first time mode 2 reaches this scene, and it saves
 * part 1 as the game part. addCalombo_f restarts add_f, which waits, marks which calombo was added
 * and spawns one linked back to this component. destroyCalombo_f counts one down, never below
 * zero, and resetaCalombo_f restores the count and flags.
 */
using UnityEngine;
using System.Collections;

public class mainNucleo : MonoBehaviour
{
    public musicPlayRandom music_s;
    public AudioClip musicNucleo_v;
    public mainGamePlay mainGp_s;

    waveControll wc_s;
    public GameObject calombo_v;
    public Vector3 initialPosition_v;
    public float timeAdd_v = 1;
    public int calomboRestante_v = 2;
    bool calomboAdd_1 = false, calomboAdd_2 = false;

    void Awake()
    {
        music_s.fistAudio_v = null;
        // The foiNucleo flag set below keeps this branch from running again on later loads.
        if (PlayerPrefs.GetInt("foiNucleo") == 0 && mainData.getMode_f() == 2)
        {
            mainData.saveWave_f(0);
            PlayerPrefs.SetInt("foiNucleo", 1);
            music_s.fistAudio_v = musicNucleo_v;
        }
        music_s.enabled = true;
        mainData.savePartGame_f(1);
    }

    void Start()
    {
        // Uses the saved difficulty as an index into the wave controllers of mainGamePlay.
        wc_s = mainGp_s.waveC_s[mainData.getDifficulty_f()];
    }

    public void addCalombo_f()
    {
        // Stopping the coroutine by name first means a repeated call restarts the delay rather
        // than running two spawns.
        StopCoroutine("add_f");
        StartCoroutine("add_f");
    }
    public void destroyCalombo_f()
    {
        calomboRestante_v--;
        if (calomboRestante_v < 0)
            calomboRestante_v = 0;
    }
    public void resetaCalombo_f()
    {
        calomboRestante_v = 2;
        calomboAdd_1 = false;
        calomboAdd_2 = false;
        StopCoroutine("add_f");
        print("resetaCalombo*------------------------------------------------------------------------------------");
    }

    public int getCalomboRestante_f()
    {
        return calomboRestante_v;
    }
    public bool getCalombo1_f()
    {
        return calomboAdd_1;
    }
    public bool getCalombo2_f()
    {
        return calomboAdd_2;
    }
    //----------------------------------------
    IEnumerator add_f()
    {
        //piscar o icone por 1 seg
        int index = 0;
        // If the first calombo was added and both still remain, index is reset to 0 on each pass,
        // so the loop waits in 0.5 s steps until calomboRestante_v drops. Otherwise index becomes
        // 2, one 0.5 s wait makes it 3, and the loop ends.
        while (index < 2)
        {
            //verifica se as partes 1 e 2 estao ainda desbloqueadas para fazer o show de piscar o calombo normal
            if (calomboAdd_1 == true)
            {
                if (calomboRestante_v == 2)
                    index = 0;
                else
                    index = 2;
            }
            else
                index = 2;

            yield return new WaitForSeconds(.5f);
            index++;
        }

        yield return new WaitForSeconds(timeAdd_v);
        // With two remaining the first flag is set, with one the second; with zero neither is set,
        // but a calombo is still spawned.
        if (calomboRestante_v == 2)
            calomboAdd_1 = true;
        if (calomboRestante_v == 1)
            calomboAdd_2 = true;
        //----
        GameObject calombo = Instantiate(calombo_v, initialPosition_v, calombo_v.transform.rotation) as GameObject;
        // Gives the spawned object's calomboDeath a reference to this component.
        calombo.GetComponent<calomboDeath>().n_s = this;

    }
}
