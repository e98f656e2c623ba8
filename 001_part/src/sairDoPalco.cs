/*
 * After timeLimit_v seconds, or at once on wave 21, gives enemieAir_s the escape float height and
 * rise force; wave 21 also sets entrataFeita_v. This object is destroyed once the enemy's planet
 * distance exceeds falturaFuga_v.
 */
using UnityEngine;
using System.Collections;

public class sairDoPalco : MonoBehaviour {
	public enemieAir_b enemieAir_s;
	public float  timeLimit_v;
	public float falturaFuga_v;
	public float forceRegulaSobe_v;

	public bool saindo_v;

	void Start () {
		StopCoroutine("wait_f");
		StartCoroutine("wait_f");
	}
	
	IEnumerator wait_f()
	{
		yield return new WaitForSeconds(timeLimit_v);
		
		enemieAir_s.alturaFlutuaBaixa_v = falturaFuga_v;
		enemieAir_s.forceRegulaSobe_v   = forceRegulaSobe_v;

		saindo_v = true;
	}

	void Update () {
		if(waveControll.getStaticAtualWaveNum_f() == 21){
			if(!saindo_v)
			{
				StopCoroutine("wait_f");
				saindo_v = true;
				enemieAir_s.alturaFlutuaBaixa_v = falturaFuga_v;
				enemieAir_s.forceRegulaSobe_v   = forceRegulaSobe_v;
				enemieAir_s.entrataFeita_v = true;
			}
		}

		if(enemieAir_s.distancePlaneta_v > falturaFuga_v)
		{
			Destroy(gameObject);
		}
	}
}
