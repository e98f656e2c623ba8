/*
 * Builds the "gamePlay" stage for the tests and exposes its key objects through static fields.
 * Load sets mainData's static difficulty, mode and skill values, then installs a SceneLayout
 * callback. When Host.LoadScene runs, that callback calls Build and, if asked, Searching. Build
 * creates the camera, canvas and data object, the HUD, the orb and enemy prefabs, mainGamePlay
 * with one wave controller per difficulty, the hero and the shop. Kill and Restore only work after
 * a Load, because they use the fields that Build fills.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The "gamePlay" stage of J15-J17, laid out as its inspector would hold it: mainGamePlay (tagged
/// "mainGamePlay"), the wave controller of the easy difficulty, the HUD (MP counter, PP bar, wave
/// bar and number, wave clock), the player, the upgrade shop with its two proposal panels, and the
/// enemy, carrier and MP/PP orb prefabs. The player's controller is left off (its input is J11's job).
/// </summary>
public static class GamePlayScene
{
	/// <summary>
	/// Build overwrites these on every layout, so they always point at the objects of the latest
	/// load.
	/// </summary>
	public static mainGamePlay Main;
	public static waveControll Wave;
	public static mainData Data;
	public static GameObject Shop, Proposal, Enemy, Mp, Pp;
	/// <summary>
	/// The index is the difficulty number. A price label named Difficulties[d] + "_txtPreco" holds
	/// price + d, so with price 2 the labels read Easy 2, Medium 3 and Hard 4.
	/// </summary>
	static readonly string[] Difficulties = { "Easy", "Medium", "Hard" };

	// Loads the stage: quota[w] MP ends wave w, fixos[w] enemies of type 0 stay on the field,
	// eventual[w] seconds at which an eventual enemy comes; price of +Attack (++Attack costs twice),
	// the mode chosen in the menu, enemies that search their place first, the carrier's seconds, the
	// difficulty (the Medium and Hard prices are 1 and 2 MP above the Easy ones).
	public static void Load(int[] quota, int[] fixos, int[][] eventual, int price = 2, int mode = 2, bool search = false, int goldy = 1000, int difficulty = 0)
	{
		// These must be set before the load, because Build reads mainData.getDifficulty_f() to
		// choose which controller Wave points at.
		mainData.setDifficulty_f(difficulty); mainData.setMode_f(mode);
		mainData.setResistenciaNum_f(0); mainData.setChildNum_f(0);
		// Written before LoadScene, so the key is already in PlayerPrefs when the stage's scripts
		// wake.
		PlayerPrefs.SetInt("primeiroMenuGamePlay", 1);
		// The lambda captures Load's arguments and ignores the scene name, so any later scene load
		// lays out this same stage again. Searching runs after Build because it changes the Enemy
		// prefab that Build creates.
		Host.SceneLayout = s => { Build(quota, fixos, eventual, price, goldy); if (search) Searching(); };
		Host.LoadScene("gamePlay");
	}

	// An enemy's death as the enemies' own code (J18, enemie_a.countEnemie_f/explodeEvent_f) does it:
	// drop, count, and a new spawn request.
	public static void Kill(GameObject enemy)
	{
		// The drop comes first, while the enemy is still whole.
		enemy.GetComponent<dropItem>().drop_f();
		// Unity's Object.Destroy takes effect at the end of the frame, so the GetComponent calls
		// below still find the enemy's components.
		Object.Destroy(enemy);
		// Reads tags_v[0], so the enemy needs a tags component with at least one entry; the prefab
		// holds { "Fixo" }.
		if (enemy.GetComponent<tags>().tags_v[0] == "Eventual") Wave.decrementEventual_f();
		// An enemy whose myNum reports getFixApear_f stops here: no count change and no new spawn
		// request.
		if (enemy.GetComponent<myNum>().getFixApear_f()) return;
		// Lowers the count of type 0 by one, then asks mainGamePlay for a replacement of that
		// type.
		Main.enemiesCount_v[0]--;
		Main.addEnemie_f(0);
	}

	// Puts back the static skill and game-mode values the stage changes (mainData keeps them across scenes).
	public static void Restore()
	{
		// resistencia is set straight to 2 here, while Load sets it to 0 through
		// setResistenciaNum_f. Child number, mode and difficulty go back to 0.
		mainData.resistencia = 2; mainData.setChildNum_f(0);
		mainData.setMode_f(0); mainData.setDifficulty_f(0);
	}

	/// <summary>
	/// With ui true the object gets a RectTransform. A null parent leaves the object at the root.
	/// </summary>
	static GameObject Obj(string name, string tag = "Untagged", Transform parent = null, bool ui = false)
	{
		GameObject g = ui ? Host.NewUIObject(name) : new GameObject(name);
		g.tag = tag;
		if (parent) g.transform.parent = parent;
		return g;
	}
	static Text Label(string name, Transform parent, string text = "")
	{
		Text t = Obj(name, "Untagged", parent, true).AddComponent<Text>();
		t.text = text;
		return t;
	}
	static Image Picture(string name, Transform parent) { return Obj(name, "Untagged", parent, true).AddComponent<Image>(); }

	/// <summary>
	/// The order matters: Data is filled first because the HUD, shop and hero components take it.
	/// Main must exist before Hero, and the shop comes last.
	/// </summary>
	static void Build(int[] quota, int[] fixos, int[][] eventual, int price, int goldy)
	{
		Scenes.Camera();
		Transform canvas = Scenes.Canvas().transform;
		GameObject dataObj = Scenes.Data();
		Data = dataObj.GetComponent<mainData>();
		Data.speeds_v = new float[] { 300, 350 };
		Data.attacks_v = new int[] { 3, 4, 5, 6 };
		Data.smashs_v = new int[] { 0, 1, 2 };
		Data.strongs_v = new int[] { 0, 1, 2 };
		Data.powerUpTimes_v = new float[] { 10, 15 };
		Data.invencibilitys_v = new float[] { 1, 2 };
		Data.upgradesNames_v = new string[] { "+Attack", "++Attack", "HyperCombo", "Stompy", "+Stompy", "StompyDiag", "Throw",
			"+Throw", "AirDash", "+Invencibility", "+Resistance1", "+Resistance2", "+Resistance3", "+PowerUp" };
		// One flag for each of the 14 names above. All start false, so nothing is bought at the
		// start.
		Data.upgradesComprados_v = new bool[14];
		Obj("planeta", "planeta");

		// The start fade, that clears and goes.
		GameObject fade = Obj("fade", "fade", canvas, true);
		fade.AddComponent<Image>().color = Color.black;
		fadeImage fi = fade.AddComponent<fadeImage>();
		// The black fade clears on start and then destroys itself.
		fi.force = 0.1f; fi.clarearOnStart_v = true; fi.destroyThisOnEnding_v = true;

		GameObject music = Obj("musica");
		music.AddComponent<AudioSource>();
		musicPlayRandom mpr = music.AddComponent<musicPlayRandom>();
		mpr.audio_v = new[] { Scenes.Clip("track", 60) };
		mpr.enabled = false;
		GameObject tema = Obj("temaCurto", "temaCurto");
		tema.AddComponent<AudioSource>();
		temaCurto tc = tema.AddComponent<temaCurto>();
		tc.audio_v = new[] { Scenes.Clip("jingle", 2) };
		// The short theme is given the main music's AudioSource.
		tc.musicaPrincipal_s = music.GetComponent<AudioSource>();

		// HUD
		Label("txtMpCount", canvas).gameObject.AddComponent<Animator>();
		// Each of these objects is tagged with its own name, as well as being named.
		GameObject pisca = Obj("mpCounterPisca", "mpCounterPisca", canvas, true);
		pisca.AddComponent<Animator>();
		Obj("mpCounterPiscaSemMp", "mpCounterPiscaSemMp", canvas, true).AddComponent<Animator>();
		GameObject counter = Obj("mpCounter", "mpCounter", canvas, true);
		mpCouterAnimNewUpgrade anim = counter.AddComponent<mpCouterAnimNewUpgrade>();
		anim.anim_v = counter.AddComponent<Animation>();
		anim.anim_v.clip = new AnimationClip { name = "mpCounter" };
		anim.upgradeAvaliableInactive_v = Obj("upgradeAvaliable", "Untagged", canvas, true);
		anim.upgradeAvaliableInactive_v.AddComponent<Animation>();
		anim.semMpInactive_v = Obj("semMp", "Untagged", canvas, true);
		anim.semMpInactive_v.AddComponent<Animation>();
		GameObject ppBase = Obj("barrPP", "Untagged", canvas, true);
		ppBase.AddComponent<Animation>();
		GameObject ppBarr = Obj("barrPPScale", "Untagged", ppBase.transform, true);
		ppBarr.AddComponent<Animator>();
		GameObject waveText = Obj("nextWave", "Untagged", canvas, true);
		waveText.AddComponent<Animation>();
		nextWaveUpdateTxt next = waveText.AddComponent<nextWaveUpdateTxt>();
		GameObject waveBarr = Obj("waveCounterBarr", "xpowerFill", canvas, true);
		waveBarr.AddComponent<Animator>();
		((RectTransform)waveBarr.transform).sizeDelta = new Vector2(180.7f, 20);
		waveCounterBarr wcb = waveBarr.AddComponent<waveCounterBarr>();
		wcb.nextWaveUpdate_s = next;
		wcb.txtWave_v = Label("txtWave", canvas, "1");
		// The wave bar and the wave text refer to each other, so both links are set here.
		next.waveCounter_s = wcb;
		countTime clock = Obj("countWave", "Untagged", canvas, true).AddComponent<countTime>();
		clock.txt_v = Label("txtTime", canvas);
		clock.lastTxt_v = Label("txtLastTime", canvas);
		GameObject look = Obj("notiLook", "notiLook", canvas, true);
		Picture("icon", Obj("an", "Untagged", look.transform, true).transform);

		GameObject back = Obj("background", "mainBackGround");
		backGroundTranslate bg = back.AddComponent<backGroundTranslate>();
		bg.mainData_s = Data;
		bg.bgTextureNum_v = new int[] { 0, 1 };
		bg.enabled = false;

		// The prefabs: the MP and PP orbs (renamed "mp"/"pp" by changeName) and an enemy that drops them.
		Mp = Orb("mp"); Pp = Orb("pp");
		// Layer 9 matches numMyLayer_v in Searching.
		Enemy = Host.MakePrefab(Obj("enemieA", "enemie"));
		Enemy.layer = 9;
		Enemy.AddComponent<myNum>();
		Enemy.AddComponent<tags>().tags_v = new[] { "Fixo" };
		dropItem drop = Enemy.AddComponent<dropItem>();
		drop.mp_v = Mp; drop.pp_v = Pp; drop.numPorcentPP_v = 100;
		versaoFortePorWave strong = Enemy.AddComponent<versaoFortePorWave>();
		strong.waveLimit_v = 1; strong.porcentagemVersion_v = 30;

		// mainGamePlay and its wave controller.
		GameObject mainObj = Obj("mainGamePlay", "mainGamePlay");
		mainObj.AddComponent<achievments>();
		mainObj.AddComponent<compraSkill>();
		mainObj.AddComponent<buttonUpdateSkills>().mainData_s = Data;
		Main = mainObj.AddComponent<mainGamePlay>();
		Main.mainData_s = Data;
		Main.inputManager_s = dataObj.GetComponent<inputManager>();
		// Enemy type 0 and, in slot 17, the bonus carrier.
		Main.maxEnemies_v = new int[18]; Main.enemiesCount_v = new int[18];
		// Only type 0 gets a start time (1) and a maximum count (5).
		Main.timeStartEnemies_v = new int[18]; Main.timeStartEnemies_v[0] = 1;
		Main.numMaxEnemies_v = new int[18]; Main.numMaxEnemies_v[0] = 5;
		Main.ajustTimeApearEnemie_v = new float[18];
		Main.enemiesStartPosition_v = new Vector3[18]; Main.enemiesStartPosition_v[0] = new Vector3(0, 6, 0);
		Main.enemies_v = new GameObject[18]; Main.enemies_v[0] = Enemy;
		Main.enemies_v[17] = Host.MakePrefab(Obj("carrier", "enemie"));
		Main.enemies_v[17].AddComponent<myNum>();
		Main.enemiesEs_v = new GameObject[18];
		// goldy comes from Load, where it defaults to 1000.
		Main.goldySecondsStart = goldy;
		Main.music_s = mpr;
		// Found by name: this is the label made at the top of the HUD section.
		Main.txtMpCount_v = GameObject.Find("txtMpCount").GetComponent<Text>();
		Main.barrPPScale_v = ppBarr.transform;
		Main.waveCounter_s = wcb;
		Main.instrucoes_v = Obj("instrucoes").AddComponent<SpriteRenderer>();
		Main.screenRed_v = Obj("screenRed"); Main.screenRed_v.SetActive(false);
		Main.gameOver_v = Obj("gameOver"); Main.gameOver_v.SetActive(false);
		Main.objInativadorDeControle_v = Obj("inativador"); Main.objInativadorDeControle_v.SetActive(false);
		Main.addEnemie_v = Obj("addEnemie", "Untagged", canvas, true);
		Text count = Label("countEnemie0", Main.addEnemie_v.transform, "0");
		// One buttonAddEnemie each for "+" and "-", as children of countEnemie0.
		foreach (string b in new[] { "+", "-" }) Obj(b, "Untagged", count.transform, true).AddComponent<buttonAddEnemie>().mainData_s = Data;
		// The panel is hidden only after its children are built.
		Main.addEnemie_v.SetActive(false);
		Main.updateSkillsSombra_v = Obj("sombra", "Untagged", canvas, true); Main.updateSkillsSombra_v.SetActive(false);
		notiLook noti = mainObj.AddComponent<notiLook>();
		noti.iconLooks_v = new Sprite[7];

		// One wave controller a difficulty; only the chosen one is switched on.
		Main.waveC_s = new waveControll[3];
		// quota, fixos and eventual need at least quota.Length entries. All three controllers
		// share the same quota array. For example, quota {10, 20}, fixos {2, 3} and eventual {{5},
		// {}} give two waves: wave 0 keeps 2 fixed enemies and brings an eventual one at 5
		// seconds.
		for (int d = 0; d < 3; d++)
		{
			GameObject waveObj = Obj("wave" + d, "Untagged", mainObj.transform);
			waveControll wc = Main.waveC_s[d] = waveObj.AddComponent<waveControll>();
			wc.ac_v = music.GetComponent<AudioSource>();
			wc.fade_v = Scenes.FadePrefab();
			wc.maxMpWave_v = quota;
			wc.fixos = new waveControll.dataFixo[quota.Length];
			wc.eventuais = new waveControll.dataEventuais[quota.Length];
			wc.inimigoDestruido_v = new string[quota.Length];
			wc.eventuaisDestroyCondition_v = new bool[quota.Length];
			for (int w = 0; w < quota.Length; w++)
			{
				// Each wave lists a single fixed enemy entry, holding fixos[w].
				wc.fixos[w].enemies = new[] { fixos[w] };
				wc.eventuais[w] = new waveControll.dataEventuais { enemies = new[] { new waveControll.Enemies { tempoEn = eventual[w] } } };
				wc.inimigoDestruido_v[w] = "";
			}
			waveObj.SetActive(false);
		}
		// Valid only for difficulty 0 to 2; any other value throws here.
		Wave = Main.waveC_s[mainData.getDifficulty_f()];

		Hero();
		Shop = BuildShop(canvas, price);
		Main.updateSkills_v = Shop;
	}

	// The enemy searches its place on the planet before it appears (sorteiaPosicao).
	static void Searching()
	{
		// The prefab starts untagged, and myTagAtivo_v keeps the "enemie" tag for sorteiaPosicao.
		Enemy.tag = "Untagged";
		Enemy.AddComponent<BoxCollider>();
		Enemy.AddComponent<Rigidbody>();
		gravidade g = Enemy.AddComponent<gravidade>();
		sorteiaPosicao search = Enemy.AddComponent<sorteiaPosicao>();
		search.mainModel_v = Obj("model", "Untagged", Enemy.transform);
		search.myTagAtivo_v = "enemie";
		search.objMyLayerSet_v = new[] { Enemy };
		search.numMyLayer_v = new[] { 9 };
		search.enableCollidersOnApear = new Collider[0];
		search.activeOnApear_v = new GameObject[0];
		search.velEscolheP = 50;
	}

	static GameObject Orb(string name)
	{
		// The prefab is named name + "Orb" and tagged with name; changeName gets the bare name.
		GameObject orb = Host.MakePrefab(Obj(name + "Orb", name));
		orb.AddComponent<changeName>().myName_v = name;
		orb.AddComponent<SphereCollider>().isTrigger = true;
		orb.AddComponent<Rigidbody>().isKinematic = true;
		orb.AddComponent<ballPoint>().velDisloc_v = 0.1f;
		// The orb follows objects tagged "Player", measuring from itself. The follow script starts
		// switched off.
		mp_pp_seguePlayer follow = orb.AddComponent<mp_pp_seguePlayer>();
		follow.tagNameTarget_v = "Player";
		follow.pointDisTarget_v = orb;
		follow.cordenadasEnablex_v = follow.cordenadasEnabley_v = true;
		follow.sensibilityx_v = follow.sensibilityy_v = 5;
		follow.limitSegueDistance_v = 100;
		follow.enabled = false;
		return orb;
	}

	static void Hero()
	{
		// Tagged "Player", which is the tag the orbs follow.
		GameObject p = Obj("player", "Player");
		p.transform.position = new Vector3(0, 2, -8);
		p.AddComponent<BoxCollider>();
		player hero = p.AddComponent<player>();
		hero.mainData_s = Data;
		hero.main_s = Main;
		hero.playerC_s = p.AddComponent<playerControll>();
		hero.playerC_s.enabled = false;
		hero.playerC_s.malhaGeoPlayer_v = Obj("malha", "Untagged", p.transform);
		Obj("VisualsGeo_grp", "Untagged", hero.playerC_s.malhaGeoPlayer_v.transform);
		// All six hearts start shown; the three extra hearts start hidden.
		hero.lifesGr_v = new GameObject[6];
		for (int n = 0; n < 6; n++) hero.lifesGr_v[n] = Obj("heart" + n, "Untagged", p.transform);
		hero.lifesPluss_v = new GameObject[3];
		for (int n = 0; n < 3; n++) { hero.lifesPluss_v[n] = Obj("heartPluss" + n, "Untagged", p.transform); hero.lifesPluss_v[n].SetActive(false); }
		hero.audioMpCollect_v = Scenes.SoundPrefab("somMp", 0.2f);
		hero.audioPpCollect_v = Scenes.SoundPrefab("somPp", 0.2f);
	}

	// The upgrade shop: "+Attack", "++Attack" linked to it, "+Resistance" in three tiers below
	// "+Attack", and the two proposal panels (the second for +Resistance).
	static GameObject BuildShop(Transform canvas, int price)
	{
		GameObject shop = Obj("UpgradesLabel", "Untagged", canvas, true);
		controleDeMenu menu = shop.AddComponent<controleDeMenu>();
		Menu(menu, "+Attack");
		shop.AddComponent<cancelMenuGame>();

		GameObject lines = Obj("connections", "updateLabel", shop.transform, true);
		connections links = lines.AddComponent<connections>();
		links.maindata_s = Data;
		links.activeConnection_v = new Sprite { name = "on" };
		links.inativeConnection_v = new Sprite { name = "off" };
		Image link = Picture("link", lines.transform);
		// The only connection line uses the link Image. The same Image is passed to ++Attack below
		// as its connection.
		links.connectionsLines = new[] { new connections.dataConnections { connection = new[] { new connections.Connection { spriteConnection = link } } } };

		// Navigation: +Attack goes right to ++Attack and down to +Resistance, and each of those
		// links back to it.
		GameObject attack = Item(shop.transform, "+Attack", price, new Image[0], links.activeConnection_v);
		attack.GetComponent<itemControle>().direita_v = "++Attack";
		attack.GetComponent<itemControle>().baixo_v = "+Resistance";
		GameObject attack2 = Item(shop.transform, "++Attack", price * 2, new[] { link }, links.activeConnection_v);
		attack2.GetComponent<itemControle>().esquerda_v = "+Attack";
		GameObject resistance = Item(shop.transform, "+Resistance", price, new Image[0], links.activeConnection_v);
		resistance.GetComponent<itemControle>().cima_v = "+Attack";
		// Price labels for tiers 2 and 3 of +Resistance hold price * n + d. With price 2, tier 2
		// reads 4, 5 and 6, and tier 3 reads 6, 7 and 8; Item gives tier 1 as 2, 3 and 4.
		for (int n = 2; n <= 3; n++)
		{
			Label("txtPreco" + n, resistance.transform, "0");
			for (int d = 0; d < 3; d++) Label(Difficulties[d] + "_txtPreco" + n, resistance.transform, (price * n + d).ToString());
		}
		// Three "pt" children, each with a hidden "gr" image.
		for (int n = 1; n <= 3; n++) Picture("gr", Obj("pt" + n, "Untagged", resistance.transform, true).transform).enabled = false;

		for (int n = 1; n <= 2; n++)
		{
			indicadorAtributo icon = Picture("attackIcon" + n, shop.transform).gameObject.AddComponent<indicadorAtributo>();
			icon.attack_v = true; icon.myNum_v = n; icon.mainData_s = Data;
		}

		upgradeAvaliable up = shop.AddComponent<upgradeAvaliable>();
		up.mainData_s = Data;
		// Transform.Find reaches the "txtPreco" label that Item made directly under each attack
		// item.
		up.precos_v = new[] { attack.transform.Find("txtPreco").GetComponent<Text>(), attack2.transform.Find("txtPreco").GetComponent<Text>() };
		up.checkPreco_s = new[] { attack.GetComponent<checkItemPosse>(), attack2.GetComponent<checkItemPosse>(), resistance.GetComponent<checkItemPosse>() };
		// The proposals come after the shop's items: the shop is back on in the frame of a purchase.
		Proposal = BuildProposal(canvas, "propostaCompra", menu);
		menu.propostaCompra1_v = Proposal;
		menu.propostaCompra2_v = BuildProposal(canvas, "propostaCompra2", menu);
		// The shop menu's activeOnClick_v lists only the first proposal.
		menu.activeOnClick_v = new[] { Proposal };
		// Both proposal menus hold references to both panels.
		foreach (GameObject g in new[] { Proposal, menu.propostaCompra2_v })
		{
			g.GetComponent<controleDeMenu>().propostaCompra1_v = Proposal;
			g.GetComponent<controleDeMenu>().propostaCompra2_v = menu.propostaCompra2_v;
		}
		propostaCompraResist resist = menu.propostaCompra2_v.AddComponent<propostaCompraResist>();
		resist.cm_s = menu.propostaCompra2_v.GetComponent<controleDeMenu>();
		resist.child_v = new GameObject[3];
		// Three icon objects under the second proposal, for propostaCompraResist.
		for (int n = 0; n < 3; n++) resist.child_v[n] = Obj("resistIcon" + n, "Untagged", menu.propostaCompra2_v.transform, true);
		// The shop is hidden only after all its children are built.
		shop.SetActive(false);
		return shop;
	}

	static void Menu(controleDeMenu m, string first)
	{
		m.selecaoPadrao_v = first;
		m.itens_v = new GameObject[0];
		m.activeOnClick_v = new GameObject[0];
		m.changeColorImageOnclick_v = new Image[0];
		// Each call makes its own three sound prefabs, so no two menus share them.
		m.audioSelect_v = Scenes.SoundPrefab("somSelect", 0.1f);
		m.audioConfirm_v = Scenes.SoundPrefab("somConfirm", 0.1f);
		m.audioCancel_v = Scenes.SoundPrefab("somCancel", 0.1f);
	}

	// A purchase proposal: the price, its description, and the Cancel and Upgrade buttons.
	static GameObject BuildProposal(Transform canvas, string name, controleDeMenu shop)
	{
		GameObject panel = Obj(name, "Untagged", canvas, true);
		controleDeMenu prop = panel.AddComponent<controleDeMenu>();
		Menu(prop, "Cancel");
		// The proposal menu points back at the shop menu.
		prop.acriveOtherControleMenu_s = shop;
		Label("txtPreco", panel.transform);
		Picture("mp", panel.transform);
		Picture("espacoPreco", panel.transform);
		Label("txtDescription", panel.transform);
		// A price of -1 makes Item return right after the "select" image, so the null links and
		// sprite are never used.
		GameObject cancel = Item(panel.transform, "Cancel", -1, null, null);
		GameObject upgrade = Item(panel.transform, "Upgrade", -1, null, null);
		Obj("dark", "Untagged", upgrade.transform, true);
		cancel.GetComponent<itemControle>().direita_v = "Upgrade";
		upgrade.GetComponent<itemControle>().esquerda_v = "Cancel";
		// Both buttons share one array, which holds the panel.
		cancel.GetComponent<itemControle>().innactiveOnClick_v = upgrade.GetComponent<itemControle>().innactiveOnClick_v = new[] { panel };
		panel.SetActive(false);
		return panel;
	}

	// A menu item; shop items carry their prices, the bought look and their connections.
	static GameObject Item(Transform menu, string name, int price, Image[] links, Sprite on)
	{
		// Tagged "menuItem". Empty arrays and "" directions mean no field is left null, and
		// callers set the directions afterwards.
		GameObject item = Obj(name, "menuItem", menu, true);
		itemControle ic = item.AddComponent<itemControle>();
		ic.activeOnClick_v = new GameObject[0]; ic.innactiveOnClick_v = new GameObject[0];
		ic.Icima_v = ic.Ibaixo_v = ic.Iesquerda_v = ic.Idireita_v = new string[0];
		ic.cima_v = ic.baixo_v = ic.esquerda_v = ic.direita_v = "";
		Picture("select", item.transform);
		if (price < 0) return item;
		item.AddComponent<tags>().tags_v = new[] { "skill" };
		Label("txtPreco", item.transform, "0");
		// The Easy, Medium and Hard labels hold price, price + 1 and price + 2.
		for (int d = 0; d < 3; d++) Label(Difficulties[d] + "_txtPreco", item.transform, (price + d).ToString());
		foreach (string part in new[] { "icon", "sprite", "mp", "espacoPreco" }) Picture(part, item.transform);
		checkItemPosse posse = item.AddComponent<checkItemPosse>();
		posse.mainData_s = Data;
		posse.baseSpriteComprado_v = new Sprite { name = "comprado" };
		checkConnectionEnableItem enable = item.AddComponent<checkConnectionEnableItem>();
		enable.myConnections_v = links;
		enable.activeSprite = on;
		// This must come after the "sprite" Picture is created above, or Find returns null.
		enable.inativeImage_v = new[] { item.transform.Find("sprite").GetComponent<Image>() };
		enable.inativeText_v = new Text[0];
		return item;
	}
}
