/*
 * Handles an animation event that gives the facing as an integer. It passes the facing to IA_s as
 * a bool, then moves each collider in collidersDirection to its stored right or left local
 * position. Both position arrays are read by the collider's index, so each must be at least as
 * long as collidersDirection. In Start, pc_s is looked up from the object tagged "Player".
 */
using UnityEngine;

public class grEnemieShell : MonoBehaviour {
/******************************************************************************/
/*  Referências                                                               */
/******************************************************************************/
public	comumIA		IA_s;
public	Transform[]	collidersDirection;
public	Vector3[]	positionsCollidersRigth_v;
public	Vector3[]	positionsCollidersLeft_v;
private	playerControll		pc_s;
	
	void Start () {
		pc_s = GameObject.FindWithTag("Player").GetComponent<playerControll>();
	}

/******************************************************************************/
/*  Eventos de animações                                                      */
/******************************************************************************/
	public void lastDirecao_f(int faceRigth){ // 1 direita, 0 esquerda
		//...direciona sprite
		bool direction = false;
		// Only 1 counts as right; 0 and every other value count as left.
		if(faceRigth == 1){
			direction = true;
		}
		IA_s.lastDirecaoEvent_f(direction);
		
		//...arruma transform dos colliders
		positionCollidersDirection_f(faceRigth);
	}
				
/******************************************************************************/
/*  Realoca os colliders para acertarem no alvo                               */
/******************************************************************************/
	private void positionCollidersDirection_f(int faceRigth){
		for(int a = 0 ; a < collidersDirection.Length ; a++){
			
			Transform collider = collidersDirection[a];
			if(faceRigth == 1){
				collider.localPosition = positionsCollidersRigth_v[a];
			}else{
				collider.localPosition = positionsCollidersLeft_v[a];
			}
		}
	}	
}
