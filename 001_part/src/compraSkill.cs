/*
 * Handles buying a skill from the upgrade menu. Start caches the gameplay, achievement and
 * skill-upgrade components. compraSkill_f then applies the stat upgrade chosen by the clicked
 * object's name, updates price labels for tiered skills, marks the item owned, refreshes the menu,
 * deducts the price from MP and rechecks which upgrades are available.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class compraSkill : MonoBehaviour {
	public mainGamePlay main_s;
	achievments achievments_s;
	buttonUpdateSkills buttonSkill_s;
	int preco_v;
	static Dictionary<string,int> kk;
	// Use this for initialization
	void Start () {
		
		// Start must run before compraSkill_f, because every reference used there is filled here:
		// achievements come from the tagged gameplay object, and the skill updater comes from this
		// object.
		main_s = GameObject.FindWithTag("mainGamePlay").GetComponent<mainGamePlay>();
		achievments_s=main_s.GetComponent<achievments>();
		buttonSkill_s=GetComponent<buttonUpdateSkills>();
		
	}
	
	public void compraSkill_f(GameObject skill,int preco){
		
		// A name that matches no case changes no stat, but it still runs the shared steps after
		// the switch, including the MP charge.
		switch (skill.name) {
			
			case "+Attack":
				buttonSkill_s.addAttack_f(1);
				break;
			
			case "++Attack":
				buttonSkill_s.addAttack_f(1);
				break;
	
			case "Stomp":
				Text txt= skill.transform.Find("txtPreco").GetComponent<Text>();
				Text txt2= skill.transform.Find("txtPreco2").GetComponent<Text>();
				buttonSkill_s.addSmash_f(1,skill.name);
				// When diagonal smash reads 1 after the upgrade, the txtPreco2 text replaces the
				// shown price.
				if (main_s.mainData_s.getSmashDiagonal_f()==1) {
					txt.text= txt2.text;
					main_s.mainData_s.setSmashDiagonal_f(1);
				}
				break;
			
			 case "+Stomp":
				buttonSkill_s.addSmash_f(1,skill.name);
				break;
			
			 case "Throw":
				buttonSkill_s.addStrong_f(1);
				break;
			
			 case "+Throw":
				buttonSkill_s.addStrong_f(1);
				break;
			
			 case "HyperCombo":
				buttonSkill_s.addAttack_f(1);
				break;
			
			 case "+Resistance":
				Text txt3= skill.transform.Find("txtPreco").GetComponent<Text>();
				Text[] txt4= new Text[2];
				txt4[0] = skill.transform.Find("txtPreco2").GetComponent<Text>();
				txt4[1] = skill.transform.Find("txtPreco3").GetComponent<Text>();
				buttonSkill_s.addResistencia_f(1);
				// The resistance count after adding picks the next price label: a count of 1 shows
				// txtPreco2, 2 shows txtPreco3, and 3 leaves txtPreco unchanged.
				if (mainData.getResistenciaNum_f()-1<txt4.Length) {
					txt3.text = txt4[mainData.getResistenciaNum_f()-1].text;
				}
				break;
			
			 case "+Speed":
				buttonSkill_s.addSpeed_f(1);
				break;
			
			 case "AirDash":
				buttonSkill_s.addDashAir_f(1);
				break;
			
			 case "+Power-Up":
				buttonSkill_s.addPowerUpTime_f(1);
				break;
			
			case "+Invencibility":
			 	GetComponent<buttonUpdateSkills>().addInvencibility(1);
				break;
			 
			
		}
		achievments_s.notificacaoAch_f(4,main_s.mainData_s);
		checkPointOrCompra_f(skill);
		skill.transform.parent.GetComponent<controleDeMenu>().checkConexaoAllItens_f();
		// The price is negated because setMp_f is given a change to apply to MP.
		main_s.setMp_f( -preco,false);
		main_s.mainData_s.checkAllEnableNumUpgrades_f();
		main_s.upgradeAvaliable_s.zeraLasLength_f();
		
		
	}
	void checkPointOrCompra_f(GameObject skill){
		if (skill.name=="+Resistance") {
			skill.GetComponent<checkItemPosse>().checkPointResistencia_f();	
		}else if (skill.name=="Stomp") {
			skill.GetComponent<checkItemPosse>().checkPointStomp_f();	
		}else{
			skill.GetComponent<checkItemPosse>().itemComprado_f();	
		}
	}
	void Update () {

	}

}
