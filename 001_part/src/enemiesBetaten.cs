/*
 * Builds a list of beaten-enemy entries under the "mask/scroll" child in Awake, one copy of
 * modelEnemie_v per icon, and fills in each entry's name, icon, count and tint every time the
 * object is enabled. The arrays on stats_s are all read by the same index as the icon array, so
 * each has to be at least that long. OnEnable reads enemies_v by that index too, so it relies on
 * Awake having created every entry.
 */
using UnityEngine;
using UnityEngine.UI;

public class enemiesBetaten : MonoBehaviour {

/******************************************************************************/
/*  REferências                                                               */
/******************************************************************************/
public	stats		stats_s;
/// <summary>
/// Prefab for one entry; it needs a myNum component and children named "icon", "name" and "count".
/// </summary>
public	GameObject	modelEnemie_v;
public	GameObject[]enemies_v;
/******************************************************************************/
/* Variáveis Internas                                                         */
/******************************************************************************/
public	Vector3[]	scaleIcons_v;
private	Sprite[]	icon_v;
private	string[]	name_v;
/// <summary>
/// Gap added to initialPosition_v after each entry, so entry a starts at the inspector x plus a
/// times espaco_v. initialPosition_v itself is changed by the loop.
/// </summary>
public	float		espaco_v;
public	Vector3		initialPosition_v;
public	int			maxEnemiesInPage_v;

void Awake () {
	//...atribui variáveis	
	icon_v 			= stats_s.iconEnemiesBeaten_v;
	name_v			= stats_s.namesEnemiesBeaten_v;
	scaleIcons_v 	= stats_s.scaleIconsEnemiesBeaten_v;
	
	//...cria objetos
	for(int a = 0 ; a < icon_v.Length ; a++){
		GameObject objTemp	= Instantiate(modelEnemie_v) as GameObject;
		//...atribui pai
		objTemp.transform.parent = transform.FindChild("mask/scroll").transform;
		//...atribui numero
		objTemp.GetComponent<myNum>().setMyNum_f(a);
		//...adiciona no array
		enemies_v	= addGameObjectInArray_f(enemies_v, objTemp);
		
		//...posiciona
		objTemp.transform.localPosition	= initialPosition_v;
		//...escala
		objTemp.transform.localScale	= new Vector3(0.1612191f, 0.4428164f, 0.4428164f);
		//...rotaciona
		objTemp.transform.rotation		= new Quaternion(0, 0, 0, 0);
		//...atualiza ícone
		Transform icon	= objTemp.transform.Find("icon").transform;
		icon.localScale	= scaleIcons_v[a];
		//...aumenta posição do icone
		Vector3 positionIcon	= icon.localPosition;
		// The offset from stats_s is added to the prefab's own icon position rather than replacing
		// it.
		positionIcon.x			+= stats_s.positionsIconsEnemiesBeaten_v[a].x;
		positionIcon.y			+= stats_s.positionsIconsEnemiesBeaten_v[a].y;
		icon.localPosition		= positionIcon;
		//...atualiza para o proximo
		initialPosition_v.x	+= espaco_v;
		
		//...aumenta a posição para diminuir só o primeiro item
		Vector3 pos 		= objTemp.transform.localPosition;
		// This x offset is applied after initialPosition_v has already moved on, so it shifts only
		// this entry and does not carry into later ones.
		pos.x				+= stats_s.positionsEnemiesBeatenGeralXPluss_v[a];
		objTemp.transform.localPosition	= pos;
	}
}

/******************************************************************************/
/*  OnEnable                                                                  */
/******************************************************************************/
	void OnEnable () {
		for(int a = 0 ; a < icon_v.Length ; a++){
			GameObject enemie = enemies_v[a];
			enemie.transform.Find("name").GetComponent<Text>().text = name_v[a];
			// Only the first entry gets "y" appended to its name.
			if(a == 0) enemie.transform.Find("name").GetComponent<Text>().text += "y";
			enemie.transform.Find("icon").GetComponent<Image>().sprite = icon_v[a];
			enemie.transform.Find("count").GetComponent<Text>().text = stats.loadEnemieBeaten_f(name_v[a]).ToString();
			// A beaten count of 0 shows the icon in black; any other count shows it in white.
			if(stats.loadEnemieBeaten_f(name_v[a]) == 0){
				enemie.transform.Find("icon").GetComponent<Image>().color = Color.black;
			}else{
				enemie.transform.Find("icon").GetComponent<Image>().color = Color.white;
			}
		}
	}
/******************************************************************************/
/*  Functions                                                                 */
/******************************************************************************/
	private GameObject[] addGameObjectInArray_f(GameObject[] arrayObj, GameObject newObj){
		// Copies the old array into one a slot longer and puts newObj in the last slot. For
		// example, 2 entries in gives 3 out, with newObj at index 2. arrayObj must already be an
		// array, possibly empty, because its Length is read.
		GameObject[] retorno = new GameObject[arrayObj.Length+1];
		for(int a = 0 ; a < retorno.Length ; a++){
			//...guarda os anteriores do array
			if(a < arrayObj.Length){
				retorno[a] = arrayObj[a];
			}else retorno[a] = newObj;//...guarda o objeto novo
		}
		return retorno;
	}
}
