/*
 * On Start, calls mainData.zeraGravacao_f once and does nothing else.
 */
using UnityEngine;

public class desabilitaContinue : MonoBehaviour {

	void Start () {
		mainData.zeraGravacao_f();
	}
}
