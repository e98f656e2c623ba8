/*
 * Holds an index and a flag behind plain getters and setters. enemiesBetaten stamps each list
 * entry it creates with its array index through setMyNum_f.
 */
using UnityEngine;

public class myNum : MonoBehaviour {
/******************************************************************************/
/*  Variáveis Internas                                                        */
/******************************************************************************/
public	int 	myNum_v;
public	bool	fixApear_v;

/******************************************************************************/
/*  Geters and Seter                                                          */
/******************************************************************************/
	public void setMyNum_f(int evt){
		myNum_v = evt;
	}
	
	public int getMyNum_f(){
		return myNum_v;
	}
	
	public void setFixApear_f(bool evt){
		fixApear_v = evt;
	}
	
	public bool getFixApear_f(){
		return fixApear_v;
	}
}
