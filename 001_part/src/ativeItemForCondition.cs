/*
 * On enable, the menu item named Continue checks mainData.getGravacao_f(). At 0 the item is greyed
 * out with the dark overlay and the menu defaults to Newgame. Otherwise the item is enabled and
 * selected by default. Objects with other names do nothing.
 */
using UnityEngine;

public class ativeItemForCondition : MonoBehaviour {
    public itemControle ic_s;
    public GameObject dark_v;
    public controleDeMenu controleDeMenu_s;

	void OnEnable () {
        switch (name) {
            case "Continue":
                if (mainData.getGravacao_f () == 0) {
                    controleDeMenu_s.selecaoPadrao_v = "Newgame";
                    controleDeMenu_s.itemSelected_v = "Newgame";
                    ic_s.inativo_v = true;
                    dark_v.active = true;
                } else {
                    ic_s.inativo_v = false;
                    dark_v.active = false;
                    controleDeMenu_s.selecaoPadrao_v = "Continue";
                    controleDeMenu_s.itemSelected_v = "Continue";
                }
            break;
        }
	}
}
