/*
 * Shows the purchase state of one shop item. Start first picks the price texts for the current
 * difficulty, then check_f, which switches on the GameObject's name, asks mainData how far that
 * skill is unlocked. The Stomp and +Resistance items light one "gr" image per level and copy the
 * next level's price into the first price text. A fully unlocked item goes through itemComprado_f,
 * which swaps sprites, hides the price children and sets the flag that getItemComprado_f returns.
 */
using UnityEngine;
using UnityEngine.UI;
public class checkItemPosse : MonoBehaviour {

	private bool itemComprado_v = false;//ativa so se desbloqueou

	private Text textoPreco1;
	private Text textoPreco2;
	private Text textoPreco3;
	// Use this for initialization
	public void Start () {
		// Reset before check_f so the flag reflects only what mainData reports on this run.
		itemComprado_v = false;
		checkPreco_f ();
		check_f ();
	}

	private void checkPreco_f ()
	{
		// Without a txtPreco child no price text is set up and the difficulty swap is skipped;
		// txtPreco2 and txtPreco3 stay null when their children are absent.
		if (!transform.Find ("txtPreco"))
						return;
		textoPreco1 = transform.Find ("txtPreco").GetComponent<Text> ();

		
		if (transform.Find ("txtPreco2"))
			textoPreco2 = transform.Find ("txtPreco2").GetComponent<Text> ();
					
		if (transform.Find ("txtPreco3"))
			textoPreco3 = transform.Find ("txtPreco3").GetComponent<Text> ();
		
		// Difficulty 0, 1 and 2 copy text from the children prefixed Easy_, Medium_ and Hard_; any
		// other value leaves the texts as they are in the scene.
		switch (mainData.getDifficulty_f ())
		{
			case 0:
				textoPreco1.text = (transform.Find("Easy_txtPreco").GetComponent<Text>().text);
				if (textoPreco2)
					textoPreco2.text = (transform.Find("Easy_txtPreco2").GetComponent<Text>().text);
				if (textoPreco3)
					textoPreco3.text = (transform.Find("Easy_txtPreco3").GetComponent<Text>().text);
				break;
			case 1:
				textoPreco1.text = (transform.Find("Medium_txtPreco").GetComponent<Text>().text);
				if (textoPreco2)
					textoPreco2.text = (transform.Find("Medium_txtPreco2").GetComponent<Text>().text);
				if (textoPreco3)
					textoPreco3.text = (transform.Find("Medium_txtPreco3").GetComponent<Text>().text);
				break;
			case 2:
				textoPreco1.text = (transform.Find("Hard_txtPreco").GetComponent<Text>().text);
					if (textoPreco2)
						textoPreco2.text = (transform.Find("Hard_txtPreco2").GetComponent<Text>().text);
					if (textoPreco3)
						textoPreco3.text = (transform.Find("Hard_txtPreco3").GetComponent<Text>().text);
					break;
		}
	}

	public bool getItemComprado_f ()
	{
		return itemComprado_v;
	}

	public mainData mainData_s;
	public Sprite baseSpriteComprado_v;
	public Sprite iconComprado_v;
	public void check_f ()
	{
		// Names not listed here are never marked bought. Most entries compare a count against a
		// threshold: for "++Attack", getAttackEnableNum_f() returning 2 qualifies, while 1 does
		// not.
		switch (transform.name)
		{
			case "+Attack":
				if (mainData_s.getAttackEnableNum_f() >= 1)
					itemComprado_f();
				break;	

			case "++Attack":
				if (mainData_s.getAttackEnableNum_f() >= 2)
					itemComprado_f();
				break;

			case "Stomp":
				// Stomp is checked only once the smash skill and at least one diagonal level are
				// unlocked; checkPointStomp_f then decides between partial and full.
				if (mainData_s.getSmashEnableNum_f() >= 1 && mainData_s.getSmashDiagonal_f() >= 1)
					checkPointStomp_f ();
				break;

			case "+Stomp":
				if (mainData_s.getSmashEnableNum_f() >= 2)
					itemComprado_f();
				break;

			case "Throw":
				if (mainData_s.getStrongEnableNum_f() >= 1)
					itemComprado_f();
				break;

			case "+Throw":
				if (mainData_s.getStrongEnableNum_f() >= 2)
					itemComprado_f();
				break;

			case "HyperCombo":
				if (mainData_s.getAttackEnableNum_f() >= 3)
					itemComprado_f();
				break;
			case "+Resistance":
				checkPointResistencia_f();
				break;
			case "+Speed":
				if (mainData_s.getSpeedEnableNum_f() >= 1)
					itemComprado_f();
				break;
			case "AirDash":
				if (mainData_s.getDashAir_f() == 1)
					itemComprado_f();
				break;
			case "+Power-Up":
				if (mainData_s.getPowerUpEnableNum_f() == 1)
					itemComprado_f();
				break;
			case "+Invencibility":
				if (mainData_s.getInvencibilityEnableNum_f() == 1)
					itemComprado_f();
				break;
		}
	}

	public void checkPointResistencia_f()
	{
		GameObject []pt = new GameObject[3];
		pt[0] = transform.Find("pt1").gameObject;
		pt[1] = transform.Find("pt2").gameObject;
		pt[2] = transform.Find("pt3").gameObject;

		// Level 1 lights pt1 and shows the second price, and level 2 lights two points and shows
		// the third price. Level 3 or more lights all three and marks the item bought, while level
		// 0 changes nothing.
		if (mainData.getResistenciaNum_f() == 1)
		{
			pt[0].transform.Find("gr").GetComponent<Image>().enabled = true;
			pt[1].transform.Find("gr").GetComponent<Image>().enabled = false;
			pt[2].transform.Find("gr").GetComponent<Image>().enabled = false;
			textoPreco1.text = textoPreco2.text;
		}
		if (mainData.getResistenciaNum_f() == 2)
		{
			pt[0].transform.Find("gr").GetComponent<Image>().enabled = true;
			pt[1].transform.Find("gr").GetComponent<Image>().enabled = true;
			pt[2].transform.Find("gr").GetComponent<Image>().enabled = false;
			textoPreco1.text = textoPreco3.text;
		}
		if (mainData.getResistenciaNum_f() >= 3)
		{
			pt[0].transform.Find("gr").GetComponent<Image>().enabled = true;
			pt[1].transform.Find("gr").GetComponent<Image>().enabled = true;
			pt[2].transform.Find("gr").GetComponent<Image>().enabled = true;
			itemComprado_f();
		}
	}

	public void checkPointStomp_f()
	{
		GameObject []pt = new GameObject[2];
		pt[0] = transform.Find("pt1").gameObject;
		pt[1] = transform.Find("pt2").gameObject;
		// Diagonal level 1 lights one point and moves the second price into the first text; level
		// 2 lights both points and completes the item.
		if (mainData_s.getSmashDiagonal_f() == 1)
		{
			pt[0].transform.Find("gr").GetComponent<Image>().enabled = true;
			pt[1].transform.Find("gr").GetComponent<Image>().enabled = false;
			textoPreco1.text = textoPreco2.text;
		}
		if (mainData_s.getSmashDiagonal_f() == 2)
		{
			pt[0].transform.Find("gr").GetComponent<Image>().enabled = true;
			pt[1].transform.Find("gr").GetComponent<Image>().enabled = true;
			itemComprado_f();
		}
	}

	public void itemComprado_f ()
	{
		GameObject icon = transform.Find("icon").gameObject;
		GameObject preco = transform.Find("txtPreco").gameObject;
		GameObject sprite = transform.Find("sprite").gameObject;
		GameObject mp = transform.Find("mp").gameObject;
		GameObject espacoPreco = transform.Find("espacoPreco").gameObject;

		sprite.GetComponent<Image>().sprite = baseSpriteComprado_v;
		if (iconComprado_v)
			icon.GetComponent<Image> ().sprite = iconComprado_v;
		// The price and mp children are deactivated and the price slot's image is made fully
		// transparent, so the bought item shows no cost.
		preco.gameObject.active = false;
		mp.gameObject.active = false;
		espacoPreco.GetComponent<Image>().color =new Color (0,0,0,0);
		itemComprado_v = true;
	}
}
