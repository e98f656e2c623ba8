using UnityEngine;

/// <summary>
/// Parallax of the background effect: while enabled, scrolls its material's texture offset by
/// vel_v units per second. anSuperAttack switches it on and off.
/// </summary>
public class paralaxOfSet : MonoBehaviour {
public	Vector2	vel_v = new Vector2(1, 0);

	void Update () {
		renderer.material.mainTextureOffset += vel_v * Time.deltaTime;
	}
}
