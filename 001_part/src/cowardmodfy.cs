/*
 * Sizes targetScale_v by the shots of an enemieAir_b. countShot_f shrinks it in equal steps.
 * maxScale_f grows it by 0.1 every 0.01 s back to its starting size. Update turns pisca_s on while
 * the enemy is above minAltura_v and shooting.
 */
using UnityEngine;
using System.Collections;

public class cowardmodfy : MonoBehaviour {

	public enemieAir_b enemieAir_s;

	public Transform targetScale_v;
	private float maxScale_v;
	private float defaultScale_v;

	private float difScale_v;

	public piscaColorInstantaneo pisca_s;

	// Use this for initialization
	void Awake () {
		maxScale_v = targetScale_v.transform.localScale.x;
		defaultScale_v = maxScale_v * 0.6f;
		// Spreads the gap between full and 60% size over the shot count. For example, scale 1 with
		// 4 shots gives steps of 0.1.
		difScale_v = (maxScale_v-defaultScale_v)/enemieAir_s.getQuantidadeDeDisparosDroppyB_f();
	}

	// Update is called once per frame
	void Update () {
		if(!enemieAir_s.entrataFeita_v)return;
		if(enemieAir_s.getAlturaFlutua_f()> enemieAir_s.minAltura_v 
		   && enemieAir_s.getShotingDropyB_f())
		{
			if(!pisca_s.enabled)pisca_s.enabled = true;
		}
		else
		{
			if(pisca_s.enabled)pisca_s.enabled = false;
		}
	}
	public void startAttackShoting_f(){
		StopCoroutine("maxScale_f");
		StartCoroutine("maxScale_f");
	}
	private IEnumerator maxScale_f(){
		int i = 0;
		while (i<2)
		{
			yield return new WaitForSeconds(0.01f);
			if(targetScale_v.transform.localScale.x>=maxScale_v)
			{
				targetScale_v.transform.localScale = new Vector3(maxScale_v,maxScale_v,maxScale_v);
				i = 2;
			}
			else
			{
				Vector3 sc = targetScale_v.transform.localScale;
				sc.x+= 0.1f;
				sc.y+= 0.1f;
				sc.z+= 0.1f;
				targetScale_v.transform.localScale = sc;
				print(i);
				i = 0;
			}
			i++;
		}
	}
	public void countShot_f(int count)
	{
		Vector3 sc = targetScale_v.transform.localScale;
		// In that example, count 0 gives 0.9 and count 3 gives 0.6.
		float value = maxScale_v - (difScale_v*(count+1));
		sc.x =  value;
		sc.y =  value;
		sc.z =  value;
		targetScale_v.transform.localScale = sc;
	}
}
