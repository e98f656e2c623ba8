/*
 * Flashes the renderer between its start color and colorPiscaValue_v, optionally swapping to a
 * text shader for the flash. Update counts frames and calls pisca_f every maxCount_v + 1 frames.
 * pisca_f toggles by comparing the current color with the saved default, and every quantReduzMax_v
 * flashes it shortens maxCount_v so the flashing speeds up. OnDisable restores both color and
 * shader.
 */
using UnityEngine;

public class piscaColorInstantaneo : MonoBehaviour {
	public Vector3 colorPiscaValue_v=new Vector3(100,0,0);
	Color colorPisca_v;
	Color defaultColor_v;


	public int maxCount_v=20;
	int count_v;

	int reduzMax_v;
	public int minMaxCount_v;
	public int minMaxCountSens_v=3;

	public int quantReduzMax_v=2;

	public Shader normalShader;
	public Shader piscaShader;

	Renderer rend;

	public bool shaderChange_v;
	// Use this for initialization
	void Start () {
		rend=gameObject.GetComponent<Renderer>();
		if(shaderChange_v) {
			normalShader=rend.material.shader;
			piscaShader=Shader.Find("GUI/Text Shader");
		}

		defaultColor_v=renderer.material.color;
	}
	public void config_f(Vector3 colorValue,int maxCount,int minMaxCount,int minMaxCountSens,int quantReduzMax) {
		colorPiscaValue_v=colorValue;
		maxCount_v=maxCount;
		minMaxCount_v=minMaxCount;
		minMaxCountSens_v=minMaxCountSens;
		quantReduzMax_v=quantReduzMax;
	}
	// Update is called once per frame
	void Update () {
		if(count_v<maxCount_v) {
			count_v+=1;
		} else {
			count_v=0;
			pisca_f();
		}
	}
	void OnDisable() {
		renderer.material.color=defaultColor_v;
		if(shaderChange_v) {
			rend.material.shader=normalShader;
		}
	}
	void pisca_f() {
		if(enabled==false) {return;}
		colorPisca_v=new Color(colorPiscaValue_v.x,colorPiscaValue_v.y,colorPiscaValue_v.z,1);

		// Once the interval has shrunk to zero or below, the flash color is set on every call and
		// no longer toggled.
		if(minMaxCountSens_v!=0 && maxCount_v<=0) {

			if(piscaShader) {
				rend.material.shader=piscaShader;
			}
			renderer.material.color=colorPisca_v;
		} else {
			if(renderer.material.color==defaultColor_v) {
				if(piscaShader) {
					rend.material.shader=piscaShader;
				}


				renderer.material.color=colorPisca_v;
				reduzMax_v+=1;
				// With the defaults 20, 3 and 2, maxCount_v drops from 20 to 17 after two flashes;
				// the check runs before subtracting, so maxCount_v can end below minMaxCount_v.
				if(maxCount_v>minMaxCount_v && reduzMax_v>=quantReduzMax_v) {
					maxCount_v-=minMaxCountSens_v;
					reduzMax_v=0;
				}
			} else {
				if(normalShader) {
					rend.material.shader=normalShader;
				}
				renderer.material.color=defaultColor_v;
			}
		}

	}
}
