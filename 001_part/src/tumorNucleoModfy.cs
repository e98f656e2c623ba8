/*
 * Once at Start, in the gamePlayNucleo scene only, swaps renderer_v's texture and lowers this
 * object by difNucleoPsY_v; it then removes this component in every scene.
 */
using UnityEngine;

public class tumorNucleoModfy : MonoBehaviour {
	public GameObject			renderer_v;
	public Texture				textureNucleo_v;
	public float				difNucleoPsY_v = .1f;
	// Use this for initialization
	void Start () {
		if(Application.loadedLevelName == "gamePlayNucleo"){
			renderer_v.renderer.material.mainTexture = textureNucleo_v;
			Vector3 ps = transform.position;
			ps.y -= difNucleoPsY_v;
			transform.position = ps;
		}
		Destroy(this);
	}
}
