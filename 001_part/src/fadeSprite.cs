/*
 * Fades this object's SpriteRenderer out from the first frame, then destroys the whole object once
 * alpha reaches 0.
 */
using UnityEngine;

public class fadeSprite : MonoBehaviour {
/******************************************************************************/
/*  Referências                                                               */
/******************************************************************************/
private SpriteRenderer	sprite_v;
private Color			cor;
/// <summary>
/// Alpha lost per second. For example, 0.5 takes a fully opaque sprite to 0 in about 2 seconds.
/// </summary>
public  float			vel_v;

/******************************************************************************/
/*  Start                                                                     */
/******************************************************************************/
	void Start () {
		 sprite_v = GetComponent<SpriteRenderer>();
	}

/******************************************************************************/
/*  Begin                                                                     */
/******************************************************************************/
	// Update is called once per frame
	void Update () {
		cor = sprite_v.color;
		cor.a -= vel_v * Time.deltaTime;
		// Destroy only takes effect at the end of the frame, so the faded color below is still
		// written this frame.
		if(cor.a <= 0f) Destroy(gameObject);
		sprite_v.color = cor;
	}
	
}
