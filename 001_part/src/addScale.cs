/*
 * Grows or shrinks the object's uniform scale by velScale each frame until it reaches maxScale_v,
 * then marks it done. config_f sets the parameters, and start_f restarts the run.
 */
using UnityEngine;

public class addScale : MonoBehaviour 
{
	/// <summary>
	/// Only resetScaleOnStart_v is initialised true; the other flags start false.
	/// </summary>
	public bool escalado_v, destroyScrOnMaxScale_v, reduz_v, resetScaleOnStart_v = true;
    public GameObject inativeOnScalado_v;
	public float velScale = 1f, maxScale_v;
    float scale;
    Vector3 sc = new Vector3();
    void Start () {
        start_f();
	}

    public void config_f(float velScale_a, float maxScale_a,bool reduz_a)
    {
        velScale = velScale_a;
        maxScale_v = maxScale_a;
        reduz_v = reduz_a;
    }


    public void start_f()
    {
        escalado_v = false;

        if (!reduz_v && resetScaleOnStart_v)
            this.transform.localScale = Vector3.zero;
        // The uniform scale is tracked from the x axis alone.
        scale = this.transform.localScale.x;
    }

    void Update () 
	{
        if (escalado_v)
        {
            if (destroyScrOnMaxScale_v)
                Destroy(this);
            if (inativeOnScalado_v && inativeOnScalado_v.active && scale <= 0)
                    inativeOnScalado_v.active = false;
            return;
        }
        sc = this.transform.localScale;

		if (!reduz_v)
			scale = (scale + (velScale * 1f));
        if (reduz_v)
			scale = (scale - (velScale * 1f));

		// Example: velScale 1, maxScale_v 5 and a start of 0 give 1, 2, 3, 4, 5, then it stops at
		// exactly 5.
		if (scale >= maxScale_v && !reduz_v)
		{
			escalado_v = true;
			scale = maxScale_v;
		}
		if (scale <= maxScale_v && reduz_v)
		{
			escalado_v = true;
			scale = maxScale_v;
		}

        sc = new Vector3(scale, scale, scale);
        this.transform.localScale = sc;
    }
}
