/*
 * Greys out an item button unless every image in myConnections_v shows activeSprite, and sets
 * itemControle.inativo_v to match. An item that checkItemPosse reports as bought is left
 * untouched.
 */
using UnityEngine;
using UnityEngine.UI;
public class checkConnectionEnableItem : MonoBehaviour {

	// Use this for initialization
	void Start () {

		check_f ();
	}

	public Image []myConnections_v;

	public Sprite activeSprite;

	public Image []inativeImage_v;
	public Text []inativeText_v;
	public Color []colorEnabletexts_v;
	public Color []colorDisabletexts_v;
	private int countActive;


	public void check_f ()
	{
		countActive = 0;

		for (int i = 0; i < myConnections_v.Length; i++)
			if (myConnections_v[i].sprite == activeSprite)
				countActive ++;

		// The count above is still computed, but a bought item returns here before any colour or
		// flag changes.
		if (GetComponent<checkItemPosse>().getItemComprado_f() == true)
			return;

		if (countActive == myConnections_v.Length)
		{
			changeColorButton_f (new Color (1, 1, 1, 1));
			changeTextColor_f (true);
			GetComponent<itemControle>().inativo_v = false;
		}
		else
		{
			changeColorButton_f (new Color (0.3f, 0.3f, 0.3f, 1f));
			changeTextColor_f (false);
			GetComponent<itemControle>().inativo_v = true;
		}
	}
	
	void changeColorButton_f (Color cor)
	{
		for (int i = 0; i < inativeImage_v.Length; i ++)
			inativeImage_v[i].color = cor;
	}
	
	void changeTextColor_f (bool enable_a)
	{
		// colorEnabletexts_v and colorDisabletexts_v are indexed in step with inativeText_v, so
		// each needs at least as many entries as inativeText_v.
		for (int i = 0; i < inativeText_v.Length; i ++)
		{
			if (enable_a == true)
				inativeText_v[i].color = colorEnabletexts_v[i];
			else
				inativeText_v[i].color = colorDisabletexts_v[i];
		}
	}
}
