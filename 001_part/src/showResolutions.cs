using UnityEngine;
using UnityEngine.UI;
 
/// <summary>
/// Builds one labelled row per entry in resolutions_v under this transform, stepping each row down
/// by dify from (initialx, initialy).
/// </summary>
public class showResolutions : MonoBehaviour
{
	public GameObject rs_v;

	public Vector2[] resolutions_v;

	public float dify = -11;
    public float initialy = -1.3f;
    public float initialx = 65.1f;
	
	// Use this for initialization
	void Start ()
	{
		print(this.name);
	}
	
	/// <summary>
	/// Runs once, when the list is created, and instantiates one row per resolution.
	/// </summary>
	void Awake ()
	{
		Vector3 lugar = new Vector3(initialx, initialy, 0);
		for(int i = 0; i < resolutions_v.Length; i++)
		{
			GameObject objetoClone = Instantiate(rs_v) as GameObject;
			objetoClone.transform.parent = this.transform;
			// Row name and label read "width x height", e.g. (1920,1080) gives "1920 x 1080".
			objetoClone.name = "" + resolutions_v[i].x + " x " + resolutions_v[i].y;
			Text txt = objetoClone.transform.Find("txt").GetComponent<Text>();
			txt.text = objetoClone.name;
			objetoClone.transform.localPosition = lugar;
			objetoClone.transform.localScale = new Vector3(0.8f, 0.8f, 1);
			lugar.y += dify;
		}
	}	
}
