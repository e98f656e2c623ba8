using UnityEngine;

public class buttonAddEnemie : MonoBehaviour {

	public mainData mainData_s;
	public mainGamePlay main_s;
	
	private UnityEngine.UI.Text txt_v;
	private bool addFistEnemie_v;

	// Use this for initialization
	void Start () {
		txt_v = transform.parent.gameObject.GetComponent<UnityEngine.UI.Text>();
		main_s = GameObject.FindWithTag("mainGamePlay").GetComponent<mainGamePlay>();
	}
	/// <summary>
	/// A button named "-" subtracts one; any other name adds one.
	/// </summary>
	public void addEnemie_f(int numEnemie)
	{
		//armazena a numeração de acréscimo de velocidade
		int vel = 1;
		if(this.name=="-")vel = -1;
		//numero maximo de inimigos de uma categoria atual
		int numMaxEnemie = main_s.numMaxEnemies_v[numEnemie];
		//numero maximo de inimigos de uma categoria selecionada
		int numMax = main_s.maxEnemies_v[numEnemie];
		//null addfirstenemie
		addFistEnemie_v = false;
		// addFistEnemie_v is set only when adding to a category that is at zero or below.
		if(numMax<=0)
		{
			if(vel>0)
			{
				//adiciona o primeiro inimigo
				addFistEnemie_v = true;
			}
		}
		numMax+=vel;
		if(numMax<=0)numMax=0;
		// The count is clamped to 0..numMaxEnemies_v for this category, so 0 with "-" stays 0.
		if(numMax>=numMaxEnemie)numMax=numMaxEnemie;
		main_s.maxEnemies_v[numEnemie] = numMax;
		txt_v.text = numMax.ToString();
		main_s.addEnemie_f(numEnemie);
	}
}
