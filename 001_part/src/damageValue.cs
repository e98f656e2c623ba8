/*
 * Turns an attack name and hit tag into a damage amount and subtracts it from an enemy's life.
 * Parallel static arrays map attack names to damage by index, and single-name fields cover the
 * other attacks; the getters expose them to other scripts. damageValue_f also reports to stats and
 * achievement counters, with extra counters when the hit kills; damageValue2_f computes the same
 * damage without any reporting. Both share one static scratch field, value, which each call resets
 * before its lookup.
 */
using UnityEngine;
using System.Collections.Generic;

public class damageValue : MonoBehaviour {

	//ganho de golpes Ultra simples
	private static string[] nameGP = {"gp_a","gp_b","gp_c","gp_d","gp_e","gp_e2","gp_f","gp_f2"};
	private static string[] nameAP = {"ap_a","ap_b","ap_c","ap_d","ap_e","ap_f","ap_f2"};

	//nomes de colider para inorar colisao em slayerFactory
	private static string[] nameHamer = {"hamerA", "hamerB", "hamerC"};
	private static string[] nameHamerAir = {"hamerA_air", "hamerB_air","hamerC_air"};
	/// <summary>
	/// Every asteroid collider name deals the same damage, valueAsteroids, and any of them counts
	/// as an asteroid kill.
	/// </summary>
	private static string[] namesAsteroids = {"colliderHitAsteroid01", "colliderHitAsteroid02", "colliderHitAsteroid03", "colliderHitAsteroid04", "colliderHitAsteroid05"};
	private static string nameSmash = "smash";
	private static string nameSmashX4 = "smashX4";
	/// <summary>
	/// smashPluss is matched both bare and with "Es" or "Di" appended, and the two forms deal
	/// different damage.
	/// </summary>
	private static string nameSmashPluss = "smashPluss";
	private static string nameStrong = "strong";
	private static string nameStrongPluss = "strongCharge";
	/// <summary>
	/// Missile attacks are only recognised with "Di" or "Es" appended, e.g. "misselDi"; the bare
	/// name matches nothing.
	/// </summary>
	private static string nameMissel = "missel";
	private static string nameDrill = "drill";
	private static string nameDashPunch = "dashPunch";
	private static string nameExplosion = "explosionHit";
	private static string nameTornado = "tornado";
	//perfect hit
	private static string tagPerfectHit = "perfectHit";

	//valores que serão deduzidos de cada golpe de ultra
	private static int[] valueGP = {1,1,2,2,4,4,1,12};
	/// <summary>
	/// Indexes match the name arrays: valueGP[i] goes with nameGP[i] and valueAP[i] with nameAP[i],
	/// so "gp_e2" at index 5 deals 4 and "ap_e" at index 4 deals 8; adding a name needs a value at
	/// the same index in the paired array.
	/// </summary>
	private static int[] valueAP = {1,1,2,2,8,1,12};
	/// <summary>
	/// Paired by index with nameHamer and nameHamerAir, so "hamerC" and "hamerC_air" each deal 16.
	/// </summary>
	private static int[] valueHamer = {8,8,16};
	private static int[] valueHamerAir = {8,8,16};
	private static int valueAsteroids = 1;
	private static int valueSmash = 8;
	private static int valueStrong = 6;
	private static int valueSmashPluss = 12;
	private static int valueMissel = 8;
	private static int valueDrill = 4;
	private static int valueDashPunch = 4;
	private static int valueStrongPluss = 16;
	private static int valueExplosion = 16;
	private static int valueTornado = 3;

	//especial
	private static int value;
	private static Dictionary<string, int> kr;

	public static string[] getListNameHamer_f(){
		return nameHamer;
	}

	public static string[] getListNameHamerAir_f(){
		return nameHamerAir;
	}

	public static int getValueGP_f(int num){
		return valueGP[num];
	}
	public static int getValueAP_f(int num){
		return valueAP[num];
	}
	public static int getValueHamer_f(int num){
		return valueHamer[num];
	}

	public static int getValueHamerAir_f(int num){
		return valueHamerAir[num];
	}

	public static int getValueSmash_f(){
		return valueSmash;
	}

	public static int getValueSmashPluss_f(){
		return valueSmashPluss;
	}

	public static int getValueStrong_f(){
		return valueStrong;
	}

	public static int getValueStrongPluss_f(){
		return valueStrongPluss;
	}

	public static int getValueExplosion_f(){
		return valueExplosion;
	}

	public static int getValueTornado_f(){
		return valueTornado;
	}

	public static int getLengthGP_f(){
		return nameGP.Length;
	}
	public static int getLengthAP_f(){
		return nameAP.Length;
	}
	public static string getNameGP_f(int num){
		return nameGP[num];
	}
	public static string getNameAP_f(int num){
		return nameAP[num];
	}
	public static string getNameHamer_f(int num){
		return nameHamer[num];
	}

	public static string getNameHamerAir_f(int num){
		return nameHamerAir[num];
	}

	public static string getNameSmash_f(){
		return nameSmash;
	}

	public static string getNameSmashX4_f(){
		return nameSmashX4;
	}

	public static string getNameSmashPluss_f(){
		return nameSmashPluss;
	}

	public static string getNameStrong_f(){
		return nameStrong;
	}

	public static string getNameStrongCharge_f(){
		return nameStrongPluss;
	}

	public static string getNameMissel_f(){
		return nameMissel;
	}

	public static string getNameDrill_f(){
		return nameDrill;
	}

	public static string getNameDashPunch_f(){
		return nameDashPunch;
	}

	public static string getNameExplosion_f(){
		return nameExplosion;
	}

	public static string getNameTornado_f(){
		return nameTornado;
	}

	public static string[] getNameAsteroids_f(){
		return namesAsteroids;
	}

	public static string getTagPerfectHit_f(){
		return tagPerfectHit;
	}

	/// <summary>
	/// Scans the whole list without stopping early and returns true if any entry equals nameCompare
	/// exactly; an empty list gives false.
	/// </summary>
	public static bool compareNameList_f(string nameCompare, string[] nameList){
		bool found = false;
		for (int i = 0; i < nameList.Length; i++) {
			if(nameCompare == nameList[i]){
			 found = true;
			}
		}
		return found;
	}

	/// <summary>
	/// True when evt is any ground or air hamer name; used to credit hamer kills.
	/// </summary>
	public static bool compareHamerDamage_f(string evt){
		bool foundA = false;
		bool foundB = false;
		foundA = compareNameList_f(evt,getListNameHamer_f());
		foundB = compareNameList_f(evt,getListNameHamerAir_f());
		if(foundA || foundB)return true;
		return false;
	}

	public static bool compareAsteroidDamage_f(string evt){
		bool foundA = false;
		foundA = compareNameList_f(evt,getNameAsteroids_f());
		if(foundA)return true;
		return false;
	}

	/// <summary>
	/// Returns the new life: life_v minus the looked-up damage. Stats and achievement calls run as
	/// side effects, some on every call that matches, others only when the result is 0 or less;
	/// achievments_s is dereferenced on smash and strong attacks and on every kill, so it needs a
	/// value there.
	/// </summary>
	public static int damageValue_f(string atackName,string tagName, int life_v, bool diveSmashPluss, string myName, achievments achievments_s){

		// Smash attacks are credited before damage is applied, whether or not they kill.
		if(atackName == getNameSmash_f())achievments.plussConcecutiveStompy_f();
		if(atackName == getNameSmash_f())achievments_s.notificacaoAch_f(6, null);
		
		// Reset so that an attack name matching no table deals 0 and leaves life unchanged.
		value = 0;
// The lookups run one after another and a later match would overwrite an earlier one; the names
// differ across all tables, so at most one of them sets value.
for (int i = 0; i < nameGP.Length; i++) {
if(atackName == nameGP[i]){			
	value = valueGP [i];
}
}
for (int i = 0; i < nameAP.Length; i++) {
if(atackName == nameAP[i]){			
value = valueAP [i];
}
}

for (int i = 0; i < nameHamer.Length; i++) {
	if(atackName == nameHamer[i]){			
		value = valueHamer [i];
	}
}

for (int i = 0; i < nameHamerAir.Length; i++) {
	if(atackName == nameHamerAir[i]){			
		value = valueHamerAir [i];
	}
}

// Smash deals 8 normally and 24 (12*2) when diveSmashPluss is set.
if(atackName == nameSmash){
	if(diveSmashPluss)value = (valueSmashPluss*2);
	else value = valueSmash;
}
		
// SmashX4 deals 32 (8*4) normally and 72 (12*6) when diveSmashPluss is set.
if(atackName == nameSmashX4){
	if(diveSmashPluss)value = (valueSmashPluss*6);
	else value = (valueSmash*4);		
}
		
// The suffixed smashPluss forms deal 12, while the bare name below deals 24.
if(atackName == (nameSmashPluss+"Es") || atackName == (nameSmashPluss+"Di")){
	value = valueSmashPluss;
}			

if(atackName == nameSmashPluss)value = (valueSmashPluss*2);
if(atackName == nameStrong)value = valueStrong;
if(atackName == nameStrongPluss)value = valueStrongPluss;
if(atackName == (nameMissel+"Di") || atackName == (nameMissel+"Es"))value = valueMissel;
if(atackName == nameDrill)value = valueDrill;
if(atackName == nameDashPunch)value = valueDashPunch;
if(atackName == nameExplosion)value = valueExplosion;
if(atackName == nameTornado)value = valueTornado;

		for (int i = 0; i < namesAsteroids.Length; i++) {
			if(atackName == namesAsteroids[i]){			
				value = valueAsteroids;
			}
		}

		// A perfect hit sets damage to 24 for the four named enemies; any other enemy has life
		// forced to 0 before the subtraction, so it ends at 0 minus the attack's damage, e.g. -8
		// for a plain smash, and the kill branch runs.
		if(tagName == tagPerfectHit){
			if(myName == "Spazzy" || myName == "Cowardy" || myName == "Bossy" || myName == "Bruty") value = 24;
			else life_v = 0;
		}
		stats.incremmentHitDelivered();
		life_v -= value;

		// Strong hits are counted on every hit, not only on kills.
		if(atackName == getNameStrong_f() || atackName == getNameStrongCharge_f())achievments.addNumStrongSingle_f(1);
		if(atackName == getNameStrong_f() || atackName == getNameStrongCharge_f())achievments_s.notificacaoAch_f(7, null);

		// Kill branch: runs whenever the result is 0 or less, including an unmatched attack
		// dealing 0 to an enemy already at 0.
		if(life_v <= 0){			
			achievments.incrementCountKillNoHit_f();
			achievments_s.notificacaoAch_f(18, null);

			if(compareHamerDamage_f(atackName)){
				achievments.plussPowerUpCh_f(0);
				achievments_s.notificacaoAch_f(8, null);
			}
			if(atackName == getNameMissel_f()+"Di" || atackName == getNameMissel_f()+"Es"){
				achievments.plussPowerUpCh_f(1);
				achievments_s.notificacaoAch_f(9, null);
			}
			if(atackName == getNameTornado_f()){
				achievments.plussPowerUpCh_f(2);
				achievments_s.notificacaoAch_f(10, null);
			}
			if(atackName == getNameDrill_f()){
				achievments.plussPowerUpCh_f(3);
				achievments_s.notificacaoAch_f(11, null);
			}
			if(compareAsteroidDamage_f(atackName)){
				achievments.plussPowerUpCh_f(4);
				achievments_s.notificacaoAch_f(12, null);
			}
			
			
			if(atackName == getNameExplosion_f()){
				achievments.incrementExplosionNoHit_f();
				achievments_s.notificacaoAch_f(19, null);
			}
			if(tagName == getTagPerfectHit_f()){
				print(myName);
				achievments.destroyInimigoUltraCount_f();
				achievments_s.notificacaoAch_f(3, null);
			}
			// Only these three enemy names have per-enemy kill counters; any other name skips this
			// switch.
			switch (myName) {
			case "Bully":
				achievments.IncrementCountBully_f(1);
				achievments_s.notificacaoAch_f(13, null);
				break;
			case "Spiky":
				achievments.IncrementCountSpiks_f(1);
				achievments_s.notificacaoAch_f(14, null);
				break;
			case "Spazzy":
				achievments.IncrementCountSpazzy_f(1);
				achievments_s.notificacaoAch_f(15, null);
				break;
			}			
		}
		
		
		return life_v;
	}
	
	/// <summary>
	/// Same damage computation as damageValue_f with no stats or achievement calls; in addition,
	/// life becomes 0 when the attack name itself equals the perfect-hit tag string.
	/// </summary>
	public static int damageValue2_f(string atackName,string tagName, int life_v, bool diveSmashPluss, string myName){
		
		value = 0;
		for (int i = 0; i < nameGP.Length; i++) {
			if(atackName == nameGP[i]){			
				value = valueGP [i];
			}
		}
		for (int i = 0; i < nameAP.Length; i++) {
			if(atackName == nameAP[i]){			
				value = valueAP [i];
			}
		}
		
		for (int i = 0; i < nameHamer.Length; i++) {
			if(atackName == nameHamer[i]){			
				value = valueHamer [i];
			}
		}
		
		for (int i = 0; i < nameHamerAir.Length; i++) {
			if(atackName == nameHamerAir[i]){			
				value = valueHamerAir [i];
			}
		}
		
		if(atackName == nameSmash){
			if(diveSmashPluss)value = (valueSmashPluss*2);
			else value = valueSmash;
		}
		
		if(atackName == nameSmashX4){
			if(diveSmashPluss)value = (valueSmashPluss*6);
			else value = (valueSmash*4);
		}
		
		if(atackName == (nameSmashPluss+"Es") || atackName == (nameSmashPluss+"Di")){
			value = valueSmashPluss;
		}				
		
		if(atackName == nameSmashPluss)value = (valueSmashPluss*2);
		if(atackName == nameStrong)value = valueStrong;
		if(atackName == nameStrongPluss)value = valueStrongPluss;
		if(atackName == (nameMissel+"Di") || atackName == (nameMissel+"Es"))value = valueMissel;
		if(atackName == nameDrill)value = valueDrill;
		if(atackName == nameDashPunch)value = valueDashPunch;
		if(atackName == nameExplosion)value = valueExplosion;
		if(atackName == nameTornado)value = valueTornado;
		
		for (int i = 0; i < namesAsteroids.Length; i++) {
			if(atackName == namesAsteroids[i]){			
				value = valueAsteroids;
			}
		}
		
		if(tagName == tagPerfectHit){
			if(myName == "Spazzy" || myName == "Cowardy" || myName == "Bossy" || myName == "Bruty") value = 24;
			else life_v = 0;
		}		

		life_v -= value;

		if(atackName == tagPerfectHit){
			life_v = 0;
		}
		
		return life_v;
	}
}
