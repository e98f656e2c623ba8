/*
 * Drives one entry of a navigable menu. controleDeMenu holds the selected entry's name, and every
 * frame each item compares that name with its own GameObject name. When they match, the item
 * highlights itself and shows localized help text; otherwise it clears its highlight. Only the
 * highlighted item reads the menu axes, and mudaSelecao_f writes a neighbouring item's name back
 * into the menu, falling back to alternate neighbour lists when the direct one is rejected. Until
 * setMain_f supplies the menu, Update does nothing.
 */
using UnityEngine;
using UnityEngine.UI;

public class itemControle : MonoBehaviour
{
    public string textoExplicativo_Ig_v;
    public string textoExplicativo_Pt_v;
    public string textoExplicativo_Es_v;
    public string textoExplicativo_Al_v;
    public string textoExplicativo_Rs_v;
    public string textoExplicativo_Fr_v;
    public Text texto_v;
    public string cima_v;
    public string baixo_v;
    public string esquerda_v;
    public string direita_v;
    public string[] Icima_v;
    public string[] Ibaixo_v;
    public string[] Iesquerda_v;
    public string[] Idireita_v;
    Image selectGraphic_v;
    GameObject txtSelect_v;
    controleDeMenu controleDeMenu_s;
    Color overColor_v;
    Color defaultColor_v;
    int mainNum_v;
    string mainName_v;
    bool over_v;
    public bool inativo_v;
    public GameObject[] activeOnClick_v;
    public GameObject[] innactiveOnClick_v;
    public GameObject audio_v;
    bool audioAdded_v;
    string nomeDaNovaOpcao_v;
    void OnEnable()
    {
        // Starting with over_v true means an item that is already selected when enabled skips
        // over_f's first-highlight branch. On that frame it plays no audio and does not hand back
        // an inactive selection.
        over_v = true;
    }
    void Start()
    {
        mainName_v = name;
        // An item needs a child named txtSelect, used as its highlight object, or else a child
        // named select that has an Image. With neither, Find returns null and GetComponent throws.
        if (transform.Find("txtSelect"))
        {
            txtSelect_v = transform.Find("txtSelect").gameObject;
        }
        else
        {
            selectGraphic_v = transform.Find("select").GetComponent<Image>();
        }
    }
    public void actionOnClickActives_f()
    {
        for (int i = 0; i < activeOnClick_v.Length; i++)
        {
            // Null entries are skipped. An object listed in both arrays ends inactive, because the
            // deactivation loop runs second.
            if (activeOnClick_v[i]) activeOnClick_v[i].gameObject.active = true;
        }
        for (int ii = 0; ii < innactiveOnClick_v.Length; ii++)
        {
            if (innactiveOnClick_v[ii]) innactiveOnClick_v[ii].gameObject.active = false;
        }
    }
    void Update()
    {
        // Items freeze while their menu component is disabled. Without a menu yet,
        // menuControleUpdate returns on its own check.
        if (controleDeMenu_s && !controleDeMenu_s.enabled) return;
        menuControleUpdate();
    }
    public void setColor_f(Color overColor, Color defaultColor)
    {
        overColor_v = overColor;
        defaultColor_v = defaultColor;
    }
    public void setMainNum_f(int num)
    {
        mainNum_v = num;
    }
    public void setMain_f(controleDeMenu scr)
    {
        controleDeMenu_s = scr;
    }
    void menuControleUpdate()
    {
        if (!controleDeMenu_s) return;

        if (controleDeMenu_s.itemSelected_v == mainName_v)
        {
            over_f();
        }
        else
        {
            out_f();
        }

        // Only the item marked selected by this frame's check reads input.
        if (!over_v) return;

        // Raw axis values beyond ±0.4 count as a press. Each direction is checked on its own, so a
        // diagonal can call mudaSelecao_f twice in one frame.
        float min = 0.4f;
        if (Input.GetAxisRaw("VerticalMenu") > min)
        {
            mudaSelecao_f(cima_v, "cima");
        }
        if (Input.GetAxisRaw("VerticalMenu") < -min)
        {
            mudaSelecao_f(baixo_v, "baixo");
        }

        if (Input.GetAxisRaw("HorizontalMenu") < -min)
        {
            mudaSelecao_f(esquerda_v, "esquerda");
        }
        if (Input.GetAxisRaw("HorizontalMenu") > min)
        {
            mudaSelecao_f(direita_v, "direita");
        }
    }
    bool checkIOption_f(string direcao)
    {
        // Only the list for the given direction can match, since every condition tests direcao.
        // The first entry that is non-empty and accepted by checkProximoItemActive_f is stored in
        // nomeDaNovaOpcao_v, and setting i to 2000 ends that loop. For example, direcao "baixo"
        // with Ibaixo_v {"", "b"}, where "b" is accepted, returns true with "b" stored.
        bool found = false;
        for (int i = 0; i < Icima_v.Length; i++)
        {
            if (direcao == "cima" && Icima_v[i] != string.Empty && controleDeMenu_s.checkProximoItemActive_f(Icima_v[i]))
            {
                found = true;
                nomeDaNovaOpcao_v = Icima_v[i];
                i = 2000;
            }
        }
        if (!found)
        {
            for (int i = 0; i < Ibaixo_v.Length; i++)
            {
                if (direcao == "baixo" && Ibaixo_v[i] != string.Empty && controleDeMenu_s.checkProximoItemActive_f(Ibaixo_v[i]))
                {
                    found = true;
                    nomeDaNovaOpcao_v = Ibaixo_v[i];
                    i = 2000;
                }
            }
        }
        if (!found)
        {
            for (int i = 0; i < Iesquerda_v.Length; i++)
            {
                if (direcao == "esquerda" && Iesquerda_v[i] != string.Empty && controleDeMenu_s.checkProximoItemActive_f(Iesquerda_v[i]))
                {
                    found = true;
                    nomeDaNovaOpcao_v = Iesquerda_v[i];
                    i = 2000;
                }
            }
        }
        if (!found)
        {
            for (int i = 0; i < Idireita_v.Length; i++)
            {
                if (direcao == "direita" && Idireita_v[i] != string.Empty && controleDeMenu_s.checkProximoItemActive_f(Idireita_v[i]))
                {
                    found = true;
                    nomeDaNovaOpcao_v = Idireita_v[i];
                    i = 2000;
                }
            }
        }

        return found;
    }
    void mudaSelecao_f(string evt, string direcao)
    {
        // The direct neighbour is stored first, so it becomes the target when it passes
        // checkProximoItemActive_f. checkIOption_f overwrites it only when the direct neighbour
        // fails and an alternate is found.
        nomeDaNovaOpcao_v = evt;
        if (!enabled) return;
        if (evt == string.Empty) return;
        if (!controleDeMenu_s.getActive_f()) return;
        if (!controleDeMenu_s.checkProximoItemActive_f(evt) &&
            !checkIOption_f(direcao)) return;
        // The menu's lastItem_f runs before itemSelected_v changes, and delayR_f runs after the
        // new name is written.
        controleDeMenu_s.lastItem_f();
        controleDeMenu_s.itemSelected_v = nomeDaNovaOpcao_v;
        controleDeMenu_s.delayR_f();
    }
    void modfyScale_f()
    {
        Vector3 ss = transform.localScale;
        ss.x += controleDeMenu_s.modfyScale_v;
        ss.y += controleDeMenu_s.modfyScale_v;
        transform.localScale = ss;
    }
    void over_f()
    {
        if (!over_v)
        {
            over_v = true;
            // An inativo_v item cannot keep the selection. On becoming selected it hands the
            // selection back to itemLastSelected_v and returns before any highlight or audio.
            if (inativo_v)
            {
                controleDeMenu_s.itemSelected_v = controleDeMenu_s.itemLastSelected_v;
                return;
            }
            else
            {
                if (audio_v) Instantiate(audio_v);
            }
        }
       
        controleDeMenu_s.indicadorDireciona_f(mainNum_v);

        if (txtSelect_v)
        {
            txtSelect_v.active = true;
        }
        if (selectGraphic_v)
        {
            selectGraphic_v.enabled = true;
        }

        if (!texto_v) return;

        // The help text is chosen by the language string from mainData. A language that matches
        // none of these leaves the text as it was.
        if (mainData.getIdioma_f() == "English")
        {
            texto_v.text = textoExplicativo_Ig_v;
        }
        if (mainData.getIdioma_f() == "Portugues")
        {
            texto_v.text = textoExplicativo_Pt_v;
        }
        if (mainData.getIdioma_f() == "Espanhol")
        {
            texto_v.text = textoExplicativo_Es_v;
        }
        if (mainData.getIdioma_f() == "Alemao")
        {
            texto_v.text = textoExplicativo_Al_v;
        }
        if (mainData.getIdioma_f() == "Russo")
        {
            texto_v.text = textoExplicativo_Rs_v;
        }
        if (mainData.getIdioma_f() == "Frances")
        {
            texto_v.text = textoExplicativo_Fr_v;
        }
    }
    void out_f()
    {
        over_v = false;
        if (txtSelect_v)
        {
            txtSelect_v.active = false;
        }
        if (selectGraphic_v)
        {
            selectGraphic_v.enabled = false;
        }
    }
}
