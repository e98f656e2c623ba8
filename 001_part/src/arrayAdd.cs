/*
 * Builds a new array one element longer, copies the old elements in order and puts the new one
 * last. Each call copies the whole array.
 */
using UnityEngine;

public class arrayAdd : MonoBehaviour 
{
	public static GameObject[] addGameObjectInArray_f(GameObject[] arrayObj, GameObject newObj)
	{
		GameObject[] retorno = new GameObject[arrayObj.Length+1];
		
		for(int i = 0; i < retorno.Length;i++)
		{
			// Indexes below the old length copy across; the single extra index takes newObj.
			if(i < arrayObj.Length)
			{
			  retorno[i] = arrayObj[i];
			}else{
			  retorno[i] = newObj;
			}
		}
		
		return retorno;
	}
	
	public static int[] addGameIntInArray_f(int[] arrayObj, int newObj)
	{
		int[] retorno = new int[arrayObj.Length+1];
		
		for(int i = 0; i < retorno.Length;i++)
		{
			if(i < arrayObj.Length)
			{
			  retorno[i] = arrayObj[i];
			}else{
			  retorno[i] = newObj;
			}
		}
		
		return retorno;
	}
	
	
}
