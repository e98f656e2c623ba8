/*
 * Spawns decorative background sprites as children of this object, in step with the
 * backGroundTranslate texture cycle. Each frame it clears all of them when the first texture
 * number is 0. It spawns sprite i at the second background's position once that texture number
 * equals currentApear_v[i] and exactly i sprites exist, so sprites appear in index order.
 */
using UnityEngine;

public class backGroundInstantPlane : MonoBehaviour {

    /// <summary>
    /// sens_v, currentApear_v, spriteXPs_v and spriteZPs_v are indexed like sprites_v and need at
    /// least as many entries. modfyScale_v may be empty, but otherwise it must be as long.
    /// </summary>
    public float[] sens_v;
	public Sprite[] sprites_v;
    public float[] currentApear_v;
    public GameObject[] gb_v;
    public float[] spriteXPs_v;
    public float[] spriteZPs_v;
    public GameObject bgInstance_v;
    public backGroundTranslate back_s;
    private backVel backVel_s;
    public Vector3[] modfyScale_v;
    public string gbName_v;

	void Start () {
        backVel_s = GameObject.FindWithTag("mainGamePlay").GetComponent<backVel>();
	}
	
	// Update is called once per frame
	void Update () {
        if (back_s.bgTextureNum_v[0] == 0)
        {
            for (int i = 0; i < gb_v.Length; i++)
            {
                if (gb_v[i] != null)
                {
                    Destroy(gb_v[i]);
                }
            }
            gb_v = new GameObject[0];
        }
        for (int i = 0; i < sprites_v.Length; i++)
        {
            if (back_s.bgTextureNum_v[1] == currentApear_v[i] && gb_v.Length == i)
            {
                Vector3 pos_v = back_s.bg_v[1].transform.position;
                GameObject gb_a = (GameObject) Instantiate(bgInstance_v, pos_v, Quaternion.identity);
                if (gbName_v != string.Empty) gb_a.name = gbName_v +" -" + i;
                // A scale entry is applied only if its z is nonzero, so (1, 1, 0) leaves the
                // prefab's scale.
                if (modfyScale_v.Length > 0 && modfyScale_v[i].z != 0.0f)
                {
                    gb_a.transform.localScale = modfyScale_v[i];
                }
                gb_v = addGameObjectInArray_f(gb_v, gb_a);
                gb_a.transform.parent = transform;
                pos_v = gb_a.transform.position;
                pos_v.x = pos_v.x + spriteXPs_v[i];
                // The final z is 33 plus the per-sprite offset, so an offset of 2 gives 35.
                pos_v.z = 33;
                pos_v.z =  pos_v.z + spriteZPs_v[i];
                gb_a.transform.position = pos_v;
                translateUni translate_a = gb_a.GetComponent<translateUni>();
                translate_a.sens_v = sens_v[i];
                gb_a.GetComponent<SpriteRenderer>().sprite = sprites_v[i];
            }
        }
	}

    /// <summary>
    /// Returns a new array one element longer with newObj at the end, and leaves the input array
    /// unchanged.
    /// </summary>
    private GameObject[] addGameObjectInArray_f (GameObject[] arrayObj, GameObject newObj) {
        GameObject[] ng_v = new GameObject[arrayObj.Length + 1];
        for (int i = 0; i < ng_v.Length; i++)
        {
            if (i < arrayObj.Length)
            {
                ng_v[i] = arrayObj[i];
            }else{
                ng_v[i] = newObj;
            }
        }
        return ng_v;
    }
}
