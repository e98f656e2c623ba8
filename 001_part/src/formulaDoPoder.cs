/*
 * Recomputes fe and poder every frame from conhecimento and materia; for example, materia 10 and
 * conhecimento 15 give fe 25, libertacao true, matrix false and poder 40.
 */
using UnityEngine;

public class formulaDoPoder : MonoBehaviour {
	public int fe;
	public int poder;
	public int conhecimento;
	public bool libertacao;
	public bool matrix;
	public int materia = 10;

	void Update () {
		if (conhecimento > materia) {
			fe = conhecimento + materia;
			libertacao = true;
			matrix = false;
		} else {
			fe = materia;
			libertacao = false;
			matrix = true;
		}
		if (fe >= conhecimento) {
			poder = fe + conhecimento;
		} else {
			poder = fe / 2;
		}
	}
}
