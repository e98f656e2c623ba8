/*
 * compareTag_f returns true when the given string equals any entry of tags_v, and false for an
 * empty list.
 */
using UnityEngine;

public class tags : MonoBehaviour {
	public string[] tags_v;
	public bool compareTag_f(string compare){
		bool equal = false;
		for(int i = 0; i < tags_v.Length; i++){
			if(compare == tags_v[i]){
				equal = true;
			}
		}
		return equal;
	}
}
