/*
 * Eases this object toward a target on the enabled axes each physics step, moving by the gap times
 * sensibility times the step, offset by discontx or disconty. Following stops when
 * pointDisTarget_v is farther than limitSegueDistance_v from the target. Each axis freezes while
 * the target is beyond one of that axis's nonzero limits.
 */
using UnityEngine;

public class segue : MonoBehaviour {
	
	public GameObject target_v;
	public string tagNameTarget_v;
	
	public bool cordenadasEnablex_v;
	public bool cordenadasEnabley_v;

	public float limitSegueDown_v;
	public float limitSegueUp_v;

	public float limitSegueRigth_v;
	public float limitSegueLeft_v;

	public GameObject pointDisTarget_v;
	bool blockX;
	bool blockY;
	public float limitSegueDistance_v;
	public bool seguindo_v;
	public float sensibilityx_v;
	public float sensibilityy_v;
	public float discontx;
	public float disconty;
	public float distanciaTarget_v;
	public float invert_v=1;

	void Awake() {
		target_f();
	}
	public void target_f() {
		if(!target_v) {
			if(tagNameTarget_v!=string.Empty) {
				target_v=GameObject.FindGameObjectWithTag(tagNameTarget_v).gameObject;
			}
		}
	}
	void FixedUpdate () {
		if(!enabled) {return;}
		if(!target_v) {
			return;
		}
		if(!pointDisTarget_v) {
			pointDisTarget_v=target_v.gameObject;
		}
		// With no pointDisTarget_v this measures the target against itself, so the distance is 0
		// and following never stops.
		distanciaTarget_v=Vector3.Distance(pointDisTarget_v.transform.position,target_v.transform.position);
		
		if(limitSegueDistance_v>0) {
			if(distanciaTarget_v>limitSegueDistance_v) {
				seguindo_v=false;return;
			}
		}
		
		seguindo_v=true;
		Vector3 v=transform.position;
		v.z=transform.position.z;
		
		Vector3 vv=target_v.transform.position;
		if( (limitSegueUp_v!=0 && vv.y>=limitSegueUp_v ) || (limitSegueDown_v!=0 && vv.y<=limitSegueDown_v ) ) {
			blockY=true;
		} else {
			blockY=false;
		}
		
		if( (limitSegueRigth_v!=0 && vv.x>=limitSegueRigth_v ) || (limitSegueLeft_v!=0 && vv.x<=limitSegueLeft_v ) ) {
			blockX=true;
		} else {
			blockX=false;
		}
		if(cordenadasEnablex_v==true && blockX==false) {
			// Example: at x 0, with target x 10, sensitivity 2 and a 0.02 s step, x moves 0.4
			// toward the target; it settles at target x minus discontx.
			float diferencax=(v.x-target_v.transform.position.x)+discontx;
			v.x-=(((diferencax*sensibilityx_v)*Time.deltaTime));
		} 
		if(cordenadasEnabley_v==true && blockY==false) {
			float diferencay=(v.y-target_v.transform.position.y)+disconty;
			v.y-=(((diferencay*sensibilityy_v)*Time.deltaTime));
		}
		transform.position=v;

	}



}
