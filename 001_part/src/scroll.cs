/*
 * Scrolls this transform along x or y using the MovePlayer or VerticalMenu axis, and lights the
 * arrow image for the pressed side. It also maps the local y onto barr_v. Input moves the content
 * opposite to the axis sign.
 */
using UnityEngine;
using UnityEngine.UI;

public class scroll : MonoBehaviour {
	public Transform barr_v;

	public float vel_v;
	public float minScroll_v;
	public float maxScroll_v;

	public Image setaEs_v;
	public Image setaDi_v;
	public Sprite overSprite_v;
	public Sprite outSprite_v;

	public bool vertical_v;

	float difx;
	float dify;

	Vector3 myP;
	float ipn;

	void Start () {

	}
	void Update () {
		if(!vertical_v)
		{
			ipn = Input.GetAxisRaw("MovePlayer");
		}else{
			ipn = Input.GetAxisRaw("VerticalMenu");
		}

		if(ipn < 0){
			setaEs_v.sprite = overSprite_v;
		}else{
			setaEs_v.sprite = outSprite_v;
		}

		if(ipn > 0){
			setaDi_v.sprite = overSprite_v;
		}else{
			setaDi_v.sprite = outSprite_v;
		}

		if(!vertical_v)
		{
			// Horizontally, minScroll_v is the upper limit and maxScroll_v the lower one.
			// Overshoot is pushed back by 1.5 times its size; for example, x 10 with limit 8 lands
			// at 7.
			if(transform.localPosition.x > minScroll_v)
			{
				myP = transform.localPosition;
				difx = myP.x - minScroll_v;
				myP.x -= difx*1.5f;
				transform.localPosition = myP;
			}
			if(transform.localPosition.x < maxScroll_v)
			{
				myP = transform.localPosition;
				difx = myP.x - maxScroll_v;
				myP.x -= difx*1.5f;
				transform.localPosition = myP;
			}
			
			if(transform.localPosition.x <= minScroll_v)
			{
				if(transform.localPosition.x >= maxScroll_v)
				{
					// The step per frame is (vel_v*0.1 + timeScale*0.1 + deltaTime) times the
					// input. For example, vel_v 5, timeScale 1 and deltaTime 0.02 give 0.62.
					transform.Translate((vel_v * 0.1f + Time.timeScale * 0.1f + Time.deltaTime)*ipn*-1,0,0);
				}
			}
		}else{
			// Vertically the roles swap: minScroll_v is the lower limit and maxScroll_v the upper
			// one.
			if(transform.localPosition.y < minScroll_v)
			{
				myP = transform.localPosition;
				dify = myP.y - minScroll_v;
				myP.y -= dify*1.5f;
				transform.localPosition = myP;
			}
			if(transform.localPosition.y > maxScroll_v)
			{
				myP = transform.localPosition;
				dify = myP.y - maxScroll_v;
				myP.y -= dify*1.5f;
				transform.localPosition = myP;
			}
			
			if(transform.localPosition.y >= minScroll_v)
			{
				if(transform.localPosition.y <= maxScroll_v)
				{
					transform.Translate(0,(vel_v * 0.1f + Time.timeScale * 0.1f + Time.deltaTime)*ipn*-1,0);
				}
			}
		}

		if(barr_v)
		{
			Vector3 sum = barr_v.localPosition;
			sum.y = proporcao.getProporcao_f(transform.localPosition.y,minScroll_v,maxScroll_v,40.7f,-49.4f);
			barr_v.localPosition = sum;
		}
	}
}
