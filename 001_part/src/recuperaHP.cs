/*
 * Spends MP to heal one life when the heal key is pressed, unless timeScale is below 0.1. The
 * price by difficulty index 0-2 is 20, 30 or 40; for example, difficulty 1 with 45 MP leaves 15.
 */
using UnityEngine;

public class recuperaHP : MonoBehaviour {
	public mainGamePlay main_s;
	
	public GameObject   lifePoint_v;
	
	int[] preco_v;
	
	void Start () 
	{
		preco_v = new int[3];
		
		preco_v[0] = 20;
		preco_v[1] = 30;
		preco_v[2] = 40;
	}
	void Update () {
		if(Input.GetKeyDown(main_s.inputManager_s.getCodeKeyBoard_f(inputManager.getHeal())) || Input.GetKeyDown(main_s.inputManager_s.getCodeKeyJoyPad_f(inputManager.getHeal())))
		{
			if(Time.timeScale < 0.1f)
			{
				return;
			}
			
			int mp = main_s.getMp_f();

			if(mp >= preco_v[mainData.getDifficulty_f()])
			{
				// If the player can't take life, it returns without spending MP or warning.
				if(!main_s.getPlayer_f().getAddLifeEnable_f())
				{
					return;
				}

				int price = preco_v[mainData.getDifficulty_f()];

				mp -= price;

				main_s.setValueMP_f(mp);
				main_s.checkUpgradeAvaliable_f();
				main_s.animMpHeall_f();

				main_s.getPlayer_f().recuperaLife_f(1);
			}else{
				main_s.naoTemMpSuficiente_f();
			}
		}
	}
}
