/*
 * UI handlers that change the player's skill levels in mainData_s and clamp them to their valid
 * range. Each handler then makes the player reload its skills and refreshes the connections
 * component on the object tagged "updateLabel". player_s is found in Start, so no handler may run
 * before it.
 */
using UnityEngine;

public class buttonUpdateSkills : MonoBehaviour {
	public mainData mainData_s;
	private player player_s;
	private connections connections_s;
	// Use this for initialization
	void Start () 
	{
		player_s = GameObject.FindWithTag("Player").GetComponent<player>();
	}
	public void addSpeed_f(int evt)
	{
		// The compound assignment stores the unclamped sum first, and the clamped value overwrites
		// it below. For example, with 4 speeds at level 3, adding +1 gives 4, which clamps back to
		// 3.
		int num = mainData_s.speedEnableNum_v+=evt;
		int lenght = mainData_s.speeds_v.Length - 1;
		if(num<=0)num = 0;
		if(num>=lenght)num = lenght;
		mainData_s.speedEnableNum_v = num;
		player_s.updatePlayerSkills_f();
		connections_s = GameObject.FindWithTag("updateLabel").gameObject.GetComponent<connections>();
		connections_s.checkConnection_f();
	}
	public void addDashAir_f(int evt)
	{
		mainData_s.setDashAir_f(evt);
		player_s.updatePlayerSkills_f();
		connections_s = GameObject.FindWithTag("updateLabel").gameObject.GetComponent<connections>();
		connections_s.checkConnection_f();
	}
	public void addAttack_f(int evt)
	{
		int num = mainData_s.getAttackEnableNum_f()+evt;
		// The attack level is clamped to a fixed 0..3, not to an array length.
		int lenght = 3;
		if(num<=0)num = 0;
		if(num>=lenght)num = lenght;
		mainData_s.setAttackEnableNum_f(num);
		player_s.updatePlayerSkills_f();
		connections_s = GameObject.FindWithTag("updateLabel").gameObject.GetComponent<connections>();
		connections_s.checkConnection_f();
	}
	public void addSmash_f(int evt,string skill)
	{
		//MudaDiagonal
		if(skill == "Stomp" && mainData_s.getSmashDiagonal_f()>=1)evt = 0;
		int num = mainData_s.smashEnableNum_v+=evt;
		int lenght = mainData_s.smashs_v.Length - 1;
		if(num<=0)num = 0;
		if(num>=lenght)num = lenght;
		// A Stomp that leaves the smash level at 1 or more raises the diagonal level by one, but
		// never past 2 here.
		if(mainData_s.getSmashDiagonal_f()<2 && num>=1 && skill == "Stomp"){
			mainData_s.setSmashDiagonal_f(mainData_s.getSmashDiagonal_f()+1);
		}
		mainData_s.smashEnableNum_v = num;
		player_s.updatePlayerSkills_f();
		connections_s = GameObject.FindWithTag("updateLabel").gameObject.GetComponent<connections>();
		connections_s.checkConnection_f();
	}
	public void addStrong_f(int evt)
	{
		int num = mainData_s.strongEnableNum_v+=evt;
		int lenght = mainData_s.strongs_v.Length - 1;
		if(num<=0)num = 0;
		if(num>=lenght)num = lenght;
		mainData_s.strongEnableNum_v = num;
		player_s.updatePlayerSkills_f();
		connections_s = GameObject.FindWithTag("updateLabel").gameObject.GetComponent<connections>();
		connections_s.checkConnection_f();
	}
	public void addResistencia_f(int evt)
	{
		// Uses static mainData calls, and the child count is set equal to the new resistance.
		mainData.setResistenciaNum_f(mainData.getResistenciaNum_f()+evt);
		mainData.setChildNum_f(mainData.getResistenciaNum_f());
		player_s.updatePlayerSkills_f();
		connections_s = GameObject.FindWithTag("updateLabel").gameObject.GetComponent<connections>();
		connections_s.checkConnection_f();
	}

	public void addPowerUpTime_f(int evt)
	{
		mainData_s.setPowerUpEnableNum_f(evt);
		player_s.updatePlayerSkills_f();
		connections_s = GameObject.FindWithTag("updateLabel").gameObject.GetComponent<connections>();
		connections_s.checkConnection_f();
	}
	public void addInvencibility(int evt)
	{
		mainData_s.setInvencibilityEnableNum_f(evt);
		player_s.updatePlayerSkills_f();
		connections_s = GameObject.FindWithTag("updateLabel").gameObject.GetComponent<connections>();
		connections_s.checkConnection_f();
	}
}
