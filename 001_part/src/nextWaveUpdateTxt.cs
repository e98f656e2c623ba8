/*
 * Refreshes the wave counter text once at Start and on each updateText call, delegating to
 * waveCounterBarr.
 */
using UnityEngine;

public class nextWaveUpdateTxt : MonoBehaviour
{
    public waveCounterBarr waveCounter_s;
    void Start()
    {
        updateText();
    }
    public void updateText()
    {
        waveCounter_s.updateText_f();
    }
}
