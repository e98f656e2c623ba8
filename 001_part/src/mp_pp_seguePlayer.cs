using UnityEngine;
using System.Collections.Generic;

public class mp_pp_seguePlayer : segue {//nao faz a colisao, a funcao colisao eh acionada pelo script colisao_mp, que aciona esse pois eh proximo
	private static Dictionary<string ,int> ks;
	private bool mpWaveEnabled_v = true;//mudado na configuracao
	
	
	public void setMpWaveEnable_f(bool evt){
		mpWaveEnabled_v = evt;
	}
	
	/// <summary>
	/// Once following starts, the ballPoint component is removed and the follow limit is set to 0.
	/// </summary>
	void Update(){
		if(seguindo_v){
			if(GetComponent<ballPoint>()){
				Destroy(GetComponent<ballPoint>());
				limitSegueDistance_v = 0;
			}
		}
		// Credit happens within 0.5 units. A distance of exactly 0 is skipped, so the orb waits
		// until a real distance is measured.
		if(distanciaTarget_v <= 0.5f && distanciaTarget_v != 0){
			// Matches on the GameObject name. Only "mp" and "pp" give credit. Any other name is
			// destroyed without crediting anything.
			switch(name){
			case "mp":
				target_v.GetComponent<player>().main_s.setMp_f(1, true);
				if(mpWaveEnabled_v){
					target_v.GetComponent<player>().main_s.setMpWave_f();
				}
				addAudio.add_f(target_v.GetComponent<player>().getAudioMpCollect_f(),transform.position);//adiciona a lsita de audioSprite, mas tem que colocar dentro do prefab audio Sprite, entao se esse ligado, come√ßa a fazer os sons
				break;
			case "pp":
				target_v.GetComponent<player>().main_s.setPp_f();
				addAudio.add_f(target_v.GetComponent<player>().getAudioPpCollect_f(),transform.position);//adiciona a lsita de audioSprite, mas tem que colocar dentro do prefab audio Sprite, entao se esse ligado, come√ßa a fazer os sons
				break;	
			}
			Destroy(gameObject);
		}
		
	}
}
