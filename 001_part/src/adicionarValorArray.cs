/*
 * Static helpers that append one element by copying into a new array one slot longer. For example,
 * a length-2 array becomes length 3 with the new value at index 2, and the input array itself is
 * left unchanged.
 */
using UnityEngine;

public class adicionarValorArray : MonoBehaviour {

	public static GameObject[] addGameObjectInArray_f(GameObject[] arrayObj,GameObject newObj){
		GameObject[] arrayObj_a = new GameObject[arrayObj.Length + 1]; 
		for (int i = 0; i < arrayObj_a.Length; i++){
			if(i < arrayObj.Length){
				arrayObj_a[i] = arrayObj[i];
			}else{
				arrayObj_a[i] = newObj;
			}
		}

		return arrayObj_a;
	}

	public static int[] addIntInArray_f(int[] arrayObj,int newObj){
		int[] arrayObj_a = new int[arrayObj.Length + 1]; 
		for (int i = 0; i < arrayObj_a.Length; i++){
			if(i < arrayObj.Length){
				arrayObj_a[i] = arrayObj[i];
			}else{
				arrayObj_a[i] = newObj;
			}
		}
		
		return arrayObj_a;
	}

}
