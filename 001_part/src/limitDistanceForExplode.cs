using UnityEngine;
using System.Collections;

#region"CLASS"
/// <summary>
/// Destroys an air enemy once it strays at least explodeLimitDistance_v from the object tagged
/// "planeta", but only after its entry is done and its first second has passed.
/// </summary>
public class limitDistanceForExplode : MonoBehaviour
{
	//----------------------------------------------------------------------------
	// tem que existir um objeto chamado planeta
	// se a distancia entre o  objeto e o planeta exceder esse valor ele se auto 
	// destroi
	#region"VARIABLE_LOCAL_PUBLIC"
	public levaHitAir  levaHitAir_s;
	public sorteiaPosicaoAirEnemie  sorteiaPosicaoAir_s;

	#endregion

	#region"VARIABLE_LOCAL_PRIVATE"
	//-----------------------------------------------
	
	//para evitar que ele se auto destrua no ponto de nascimento 
	private bool limitTimeExplode_v;
	/// <summary>
	/// Compared with &gt;=, so an enemy exactly at this distance also explodes.
	/// </summary>
	public float explodeLimitDistance_v;
	private Transform planeta_v;
	#endregion

	#region "DEFINE"
	#endregion

	#region "START_UPDATE"
	//-----------------------------------------------------------------------
	//	START UPDATE ONTRIGGER\\
	//-----------------------------------------------------------------------
	//---------------------------------------------------
	
	private void Awake()
	{
			// Starts false so the distance check stays off until the coroutine started in Start
			// sets it.
			limitTimeExplode_v=false;		
	}
	//-------------------------------------------
	void Start()
	{
		//fonte de distancia para explodir
		planeta_v =GameObject.FindWithTag("planeta").transform;
		//tempo para comecar a funcionar a logica de explosao por distancia
		StartCoroutine(limitTimeExplode_f());
	}
	//-------------------------------------------
	private IEnumerator limitTimeExplode_f()
	{
		//tempo para caminhar fora do ponto gerado
		yield return new WaitForSeconds(1);
		// One second after Start the enemy has had time to walk away from its spawn point, so the
		// distance check may now run.
		limitTimeExplode_v=true;
	}
	//-------------------------------------------------------
	void Update()
	{
		//apaga se não estiver em modo air
		if(!enabled)
			return;
		//ignora se não for a entrada correta
		if(!sorteiaPosicaoAir_s.getEntradaFeita_f())
			return; 
			
		//foda-se dificil para identificar o porque isso estava matando sempre
		//que o objeto respawnava, mas ninguem nunca viu para testar
		//ignora antes do tempo para iniciar a explosao padrao por distancia da posicao de spawn
		if(!limitTimeExplode_v)
			return; 
	
		// Full 3D distance, so depth offsets from the planet count toward the limit.
		float dis = Vector3.Distance(transform.position,planeta_v.position);
		
		if(dis>=explodeLimitDistance_v)
		{
			// sorteiaPosicaoAirEnemie destroys itself once the entry is done, so while it is still
			// there the enemy is entering.
			if(sorteiaPosicaoAir_s != null)
				return;
		
		
			if(sorteiaPosicaoAir_s && !sorteiaPosicaoAir_s.getEntradaFeita_f()){
				return;}
			
			if(limitTimeExplode_v=false)
			{
				print("limitTimeBlock");
				return;
			}
			
			
			
			print("aaaaaaaaaaaaaaaaaa "+sorteiaPosicaoAir_s.getEntradaFeita_f()+" dis "+dis+" max dis "+explodeLimitDistance_v);
			
			// morre_f runs before explode_f on every frame the condition holds, since nothing here
			// disables this script afterwards.
			levaHitAir_s.morre_f();
			levaHitAir_s.explode_f();
			
		}
	}
	#endregion

	#region"FUNCTION_ENUMERATOR"

	#endregion

	#region "COLLIDER/TRIGGER"
	#endregion

	#region"FUNCTIONS_LOCAL"
	#endregion

	#region"FUNCTIONS_PUBLIC"
	#endregion

}
#endregion
