/*
 * Each frame takes the 2D distance from the followed target to center_v. It uses that distance to
 * set the follow and mirror sensitivities and to pass the player a jump camera offset whose sign
 * follows local angular velocity.
 */
using UnityEngine;

public class suavisarCamera : MonoBehaviour {
	public segue s;
	public mirrorRotation mr_s;
	public Transform center_v;
	private playerControll pc_s;
	public float limit;
	public float distanceX;

	void Start () {
		GameObject obj = GameObject.FindWithTag("Player");
		pc_s = obj.GetComponent<playerControll>();
	}
	
	void Update () {
		distanceX = Vector2.Distance(s.target_v.transform.position,center_v.transform.position);
		float distanceCorrigido = distanceX;

		// When airborne, distances up to 2.5 count as 2.5, keeping the offset and the top
		// sensitivity band.
		if(distanceCorrigido <= 2.5f && !pc_s.grounded_v){
			distanceCorrigido = 2.5f;
		}

		// Maps 1.4 to 2.4 onto 0 to 1.2: 1.9 gives 0.6 and 2.5 gives 1.32 (no upper cap).
		// Negatives are clamped to 0, and the result is multiplied by 0.09, negated when angular y
		// is below -1.
		float pd = cauculoDeProporcao_f(distanceCorrigido,1.4f,2.4f,0,1.2f);
		float yy = pc_s.getLocalAngularVelocity_f().y;
		if(pd < 0){
			pd = 0;
		}
		if(yy < -1){
			pc_s.updateConfigCameraPointForJump_f(pd * -0.09f);
		} else {
			pc_s.updateConfigCameraPointForJump_f(pd * 0.09f);
		}
		// Bands test the corrected distance but scale the raw distanceX; below 1 a fixed 0.02 is
		// used.
		if(distanceCorrigido >= 2f){
			s.sensibilityx_v = distanceX * 1;
			s.sensibilityy_v = distanceX * 1;
			mr_s.sens = distanceX * 1;
		} else if(distanceCorrigido >= 1.5f){
			s.sensibilityx_v = distanceX * 0.5f;
			s.sensibilityy_v = distanceX * 0.5f;
			mr_s.sens = distanceX * 0.5f;
		} else if(distanceCorrigido >= 1.2f){
			s.sensibilityx_v = distanceX * 0.2f;
			s.sensibilityy_v = distanceX * 0.2f;
			mr_s.sens = distanceX * 0.2f;
		} else if(distanceCorrigido >= 1){
			s.sensibilityx_v = distanceX * 0.1f;
			s.sensibilityy_v = distanceX * 0.1f;
			mr_s.sens = distanceX * 0.1f;
		} else {
			s.sensibilityx_v = 0.02f;
			s.sensibilityy_v = 0.02f;
			mr_s.sens = 0.02f;
		}
	}

	float cauculoDeProporcao_f(float current,float inMin,float inMax,float outMin,float outMax){
		return (current - inMin) * (outMax - outMin) / (inMax - inMin) + outMin;
	}
}
