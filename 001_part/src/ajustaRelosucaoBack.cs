/*
 * Enlarges the object's scale by 1.2, in Awake, only at a 1280 by 600 screen.
 */
using UnityEngine;

public class ajustaRelosucaoBack : MonoBehaviour {

    void Awake()
    {

        Vector3 ss = this.transform.localScale;
        if (Screen.width == 1280 && Screen.height == 600)
            ss = ss * 1.2f;
        this.transform.localScale = ss;

    }

}
