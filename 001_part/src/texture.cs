/*
 * changeTexture_f sets the renderer's main texture to entry evt of textures_v; evt must be a valid
 * index.
 */
using UnityEngine;

public class texture : MonoBehaviour {
	public Texture[] textures_v;
	// Use this for initialization
	void Start () {
	
	}
	public void changeTexture_f(int evt){
		GetComponent<Renderer>().material.mainTexture = textures_v[evt];

	}
}
