/*
 * Serializable nested arrays that can be edited in the Inspector: each list entry holds enemies,
 * and each enemy holds arrays of integer times.
 */
using UnityEngine;
public class Listas : MonoBehaviour {
	
	
	public DataEventuais[] Lista;
	
	
	[System.Serializable]
	public class DataEventuais {
		public Enemies[] Inimigos;
	}
	
	
	[System.Serializable]
	public class Enemies {
		public Tempo[] TempoEn;
	}
	
	
	[System.Serializable]
	public class Tempo {
		public int[] tempo;
	}
}
