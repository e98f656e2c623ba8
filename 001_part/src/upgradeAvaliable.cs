/*
 * Parses upgrade prices from the Text labels. precos_a collects prices whose prerequisite is met
 * and that cost more than getMp_f, and menorNumero is the cheapest unbought price. When precos_a
 * drops below the count kept in lastLengrh and the player can afford that cheapest price, it plays
 * the counter's upgradeAvaliable animation and calls action_f. zeraLasLength_f clears the baseline
 * so the next check_f records a new one.
 */
using UnityEngine;
using UnityEngine.UI;

public class upgradeAvaliable : MonoBehaviour {
	public mainGamePlay main_s;
	public mainData mainData_s;
	public Text[] precos_v;
	public checkItemPosse[] checkPreco_s;
	private string[] upgradesNames_v;
	private int[] precos_vINT;
	private int[] precos_a;
	private int lastLengrh;
	private int[] ultimoMenorNumero = new int[0];
	private int menorNumero = 9000000;

	void Awake () {
	
	}

	public void Start () {
		main_s = GameObject.FindWithTag("mainGamePlay").GetComponent<mainGamePlay>();
		for(int i = 0 ; i < checkPreco_s.Length ; i++){
			// Runs each checkPreco_s Start before check_f parses the price labels.
			checkPreco_s[i].Start();
		}
		lastLengrh = 0;
		upgradesNames_v = mainData_s.upgradesNames_v;
		check_f();
	}

	public void zeraLasLength_f(){
		lastLengrh = 0;
	}

	private void addInPreco_a_f(int a){
		if(main_s.getMp_f() < precos_vINT[a]){
			precos_a = arrayAdd.addGameIntInArray_f(precos_a,precos_vINT[a]);
		}
	}

	public void check_f(){
		if(mainData_s.checkAllUpgradesComprados_f()){
			return;
		}

		menorNumero = 9000000;

		precos_vINT = new int[precos_v.Length];
		for(int i = 0 ; i < precos_v.Length ; i++){
			// int.Parse throws if a label is not a plain integer.
			precos_vINT[i] = int.Parse(precos_v[i].text);
		}

		precos_a = new int[0];

		// Gates: 1 and 5 need 0; 13 needs 12; 12 needs 11; 4 needs 10, 9 and 5; 10 needs 6; 9
		// needs 7. Other indices are always considered.
		for(int i = 0 ; i < precos_vINT.Length ; i++){
			bool t = false;
			if(i == 1){
				if(mainData_s.getUpgradesComprados_f(0)){
					addInPreco_a_f(i);
				}
				t = true;
			}
			if(i == 13){
				if(mainData_s.getUpgradesComprados_f(12)){
					addInPreco_a_f(i);
				}
				t = true;
			}
			if(i == 12){
				if(mainData_s.getUpgradesComprados_f(11)){
					addInPreco_a_f(i);
				}
				t = true;
			}
			if(i == 4){
				if(mainData_s.getUpgradesComprados_f(10) && mainData_s.getUpgradesComprados_f(9) && mainData_s.getUpgradesComprados_f(5)){
					addInPreco_a_f(i);
				}
				t = true;
			}
			if(i == 10){
				if(mainData_s.getUpgradesComprados_f(6)){
					addInPreco_a_f(i);
				}
				t = true;
			}
			if(i == 5){
				if(mainData_s.getUpgradesComprados_f(0)){
					addInPreco_a_f(i);
				}
				t = true;
			}
			if(i == 9){
				if(mainData_s.getUpgradesComprados_f(7)){
					addInPreco_a_f(i);
				}
				t = true;
			}

			if(!t){
				addInPreco_a_f(i);
			}
		}

		// The first check after a reset only records the baseline count.
		if(lastLengrh == 0){
			lastLengrh = precos_a.Length;
		}

		for(int i = 0 ; i < precos_vINT.Length ; i++){
			if(menorNumero > precos_vINT[i] && !mainData_s.getUpgradesComprados_f(i)){
				menorNumero = precos_vINT[i];
			}
		}

		// Example: the baseline is 5 unaffordable upgrades, more MP leaves 4, and MP covers the
		// cheapest one; it notifies once and the baseline becomes 4.
		if(lastLengrh > precos_a.Length && main_s.getMp_f() >= menorNumero){
			lastLengrh = precos_a.Length;
			GameObject obj = GameObject.FindWithTag("mpCounterPisca");
			obj.GetComponent<Animator>().Play("upgradeAvaliable");

			mpCouterAnimNewUpgrade mcanu = GameObject.FindWithTag("mpCounter").GetComponent<mpCouterAnimNewUpgrade>();
			mcanu.action_f();
		}
	}
}
