/*
 * Holds titles and descriptions for twenty achievements in six languages, and fills a details
 * screen with one achievement's icon, colour, title and description. An achievement GameObject's
 * name is matched against the id list. The matching position then selects the entry in every title
 * and description array, so all of these arrays must keep the same order. The language comes from
 * mainData.getIdioma_f and is compared against six exact keys: English, Portugues, Espanhol,
 * Alemao, Russo and Frances. The descriptions embed target numbers read from the achievments
 * class.
 */
using UnityEngine;
using UnityEngine.UI;
public class achievmentIdentity : MonoBehaviour {
	
	
	/// <summary>
	/// Sprites indexed like the id list and assigned in the Inspector. getIcon_f throws
	/// IndexOutOfRangeException for an index at or beyond this array's length.
	/// </summary>
	public Sprite[] icons_v;
	/// <summary>
	/// Ids compared with achievement GameObject names in action_f. Position i here selects element
	/// i of every title and description array; for example, an object named ac03 gives index 2.
	/// </summary>
	static string[] names_v = new string[]{
		
		
		"ac01","ac02","ac03","ac04","ac05","ac06","ac07","ac08","ac09",
		"ac10","ac11","ac12","ac13","ac14","ac15","ac16","ac17","ac18",
		"ac19","ac20"
		
		
	};
	/// <summary>
	/// English titles, one for each id in the same order. getTittle_ig returns these, and
	/// getTittle_f picks them for the English key.
	/// </summary>
	static string[] textTitle_ig = new string[]{
		
		
		"Supreme Leucocyte","Fastest of the Bloodstream","Greedy","Devastator","Perfect Cell",
		"Bouncer","Stomper","Thrower","Hammer Time","Rocket Launcher",
		"Tornado Master","Expert Driller","Passive Agression","Bully Buster","Spiky Smasher",
		"Spazzy Swatter","Long Runner","Hard Boiled","Can't Touch Me","Bomb Specialist"
		
		
		
	};
	/// <summary>
	/// Portuguese titles in id order. getTittle_pt returns these, and getTittle_f picks them for
	/// the Portugues key.
	/// </summary>
	static string[] textTitle_pt = new string[]{
		
		
		"Leucócito Supremo","O Mais Veloz da Corrente Sanguínia","Ganancioso","Erradicador","Célula Perfeita",
		"Quicante","Esmagador","Rebatedor","Martelador","Rocket Launcher",
		"Tornado Master","Furadeira da Destruição","Agressão Passiva","Detona Bullys","Perseguidor de Spikys",
		"Destruidor de Spazzys","Obstinado","Casca Grossa","Implacável","Especialista em Explosões"
		
		
	};
	/// <summary>
	/// Spanish titles in id order, used for the Espanhol key.
	/// </summary>
	static string[] textTitle_es = new string[]{
		
		
		"Leucocitos Supremos","Más rápido de la corriente sanguínea","Codicioso","Devastador","Célula Perfecta",
		"Bravucón","Stomper","Lanzador","Tiempo del Martillo","Lanzacohetes",
		"Maestro Tornado","Experto Taladrador","Agresión Pasiva","Fiesta de Matones","Aplastador de Espinados",
		"Matamoscas Espumosos","Gran Corredor","Duro","Nometoques","Especialista en Bombas"
		
		
	};
	/// <summary>
	/// German titles in id order, used for the Alemao key.
	/// </summary>
	static string[] textTitle_al = new string[]{
		
		
		"Supreme Leucocyte", "Der schnellstre im Blutkreislauf", "Geizig", "Verwüster", "Perfect Cell",
		"Praller", "Stampfer", "Werfer", "Hammer Time", "Raketenwerfer",
		"Tornado Master", "Expert Bohrer", "Passive Agression", "Bully Meister", "Spiky Zertrümmer",
		"Spazzy Totschlager", "Marathon Laufer", "Hartnäckiger", "Can't Touch Me", "Bombenspezialist"
		
		
	};
	/// <summary>
	/// Russian titles in id order, used for the Russo key.
	/// </summary>
	static string[] textTitle_rs = new string[]{
		
		
		"Высший лейкоцит", "Быстрейший в кровотоке", "Жадина", "Разрушитель", "Безупречная клетка",
		"Прыгун", "Боец", "Бросатель", "Время молота", "Ракетчик",
		"Повелитель торнадо", "Эксперт по бурению", "Пассивная агрессия", "Ненавистник задир", "Крушитель шипастиков",
		"Убой ушлепиков", "Марафонец", "Брутал", "Неприкасаемый", "Специалист по бомбам"
		
		
	};
	/// <summary>
	/// French titles in id order, used for the Frances key.
	/// </summary>
	static string[] textTitle_fr = new string[]{
		
		
		"Leucocyte Suprême", "Incroyable Circulation Sanguine", "Cupide", "Dévastateur", "Perfect Cell",
		"Sauteur", "Combattant", "Thrower", "Temps du Marteau", "Lance-Roquettes",
		"Maître de la Tornade", "Foreur Expert", "Passif-Agressif", "Chasseur de Brutes", "Briseur d’Épines",
		"Tue-Fougueux", "Marathonien", "Dur à Cuire", "Intouchable", "Spécialiste de Bombes"
		
		
	};
	/// <summary>
	/// Portuguese descriptions in id order. The target numbers are concatenated from achievments
	/// members once, during this class's static initialization. If a target changes at run time
	/// afterwards, the text keeps the old number. Entries 8 to 12 call getPowerUpMaxValues_f with 0
	/// to 4, one call per power-up achievement.
	/// </summary>
	static string[] textsPt_v = new string[]{
		
		
		"Termine o jogo no modo Hardcore.",
		
		
		"Termine o jogo no modo Time Trial.",
		
		
		"Colete "+achievments.maxGoldParticle_v+" Particulas Douradas numa única partida.",
		
		
		"Destrua "+achievments.maxNumInimigosDestruidosUltra_v+" inimigos com um único SUHA.",
		
		
		"Adquira todos os Upgrades.",
		
		
		"Quique "+achievments.maxBounceConceputiveGoldy_v+" vezes consecutivas no Goldy. ",
		
		
		"Conecte "+achievments.maxConcecutiveStomp+" ataques Stomp consecutivos, sem tocar o chão.",
		
		
		"Acerte inimigos usando o ataque Throw "+achievments.maxStrongSingle_v+" vezes.",
		
		
		"Elimine "+achievments.getPowerUpMaxValues_f(0)+" inimigos com o Martelão numa única partida.",
		
		
		"Elimine "+achievments.getPowerUpMaxValues_f(1)+" inimigos com o Lança-Misseis numa única partida.",
		
		
		"Elimine "+achievments.getPowerUpMaxValues_f(2)+" inimigos com Tornado numa única partida.",
		
		
		"Elimine "+achievments.getPowerUpMaxValues_f(3)+" inimigos com a Broca numa única partida.",
		
		
		"Elimine "+achievments.getPowerUpMaxValues_f(4)+" inimigos com Asteroides numa única partida.",
		
		
		"Elimine "+achievments.maxCountBully_v+" Bullys numa única partida.",
		
		
		"Elimine "+achievments.maxCountSpiks_v+" Spikys numa única partida.",
		
		
		"Elimine "+achievments.maxCountSpazzy_v+" Spazzys numa única partida.",
		
		
		"Chegue na Onda de Inimigos "+achievments.maxWaveLongRunner_v+".",
		
		
		"Termine o game no Difícil.",
		
		
		"Elimine "+achievments.maxCountKillNoHit_v+" inimigos sem levar dano nenhuma vez.",
		
		
		"Elimine "+achievments.maxExplosionKills_v+" inimigos usando a explosão do Bomby, numa única partida."
		
		
	};
	/// <summary>
	/// English descriptions in id order, with the same embedded targets. A \n inside an entry
	/// forces a line break in the UI Text.
	/// </summary>
	static string[] textsIg_v = new string[]{
		
		
		"Finish Game on HardCore mode.",
		
		
		"Finish Game on Time Trial mode.",
		
		
		"Collect "+achievments.maxGoldParticle_v+" Gold Particles\nin a single play.",
		
		
		"Destroy "+achievments.maxNumInimigosDestruidosUltra_v+" enemies with a single SUHA.",
		
		
		"Obtain all Upgrades.",
		
		
		"Bounce "+achievments.maxBounceConceputiveGoldy_v+
		" consecutive times on Goldy. ",
		
		
		"Connect "+achievments.maxConcecutiveStomp+" consecutive Stomp Attacks, without touching the ground.",
		
		
		"Hit enemies using the Throw attack "+achievments.maxStrongSingle_v+
		" times",
				
		
		"Kill "+achievments.getPowerUpMaxValues_f(0)+" enemies with Hammer in a single play.",
		
		
		"Kill "+achievments.getPowerUpMaxValues_f(1)+" enemies with Rockets in a single play.",
		
		
		"Kill "+achievments.getPowerUpMaxValues_f(2)+" enemies with Tornado in a single play.",
		
		
		"Kill "+achievments.getPowerUpMaxValues_f(3)+" enemies with Drill\nin a single play.",
		
		
		"Kill "+achievments.getPowerUpMaxValues_f(4)+" enemies with Asteroids in a single play.",
		
		
		"Kill "+achievments.maxCountBully_v+" Bullys in a single play.",
		
		
		"Kill "+achievments.maxCountSpiks_v+" Spikys in a single play.",
		
		
		"Kill "+achievments.maxCountSpazzy_v+" Spazzys in a single play.",
		
		
		"Get to wave "+
		achievments.maxWaveLongRunner_v+".",
		
		
		"Finish game on Hard Mode.",
		
		
		"Kill "+achievments.maxCountKillNoHit_v+" enemies without\ntaking any hit.",
		
		
		"Kill "+achievments.maxExplosionKills_v+" enemies with Bomby's explosion in a single play."
		
		
	};
	/// <summary>
	/// Spanish descriptions in id order, shown by action_f for the Espanhol key.
	/// </summary>
	static string[] textsEs_v = new string[]{
		
		
		"Finalizar juego en Modo Hardcore. ",
		
		
		"Finalizar juego en Time Trial. ",
		
		
		"Recoger "+achievments.maxGoldParticle_v+" Partículas Doradas\nen una sola jugada.",
		
		
		"Destruir "+achievments.maxNumInimigosDestruidosUltra_v+" enemigos con un solo SUHA.",
		
		
		"Completar todos los Upgrades.",
		
		
		"Rebotar "+achievments.maxBounceConceputiveGoldy_v+
		" veces consecutivas en Goldy. ",
		
		
		"Conectar "+achievments.maxConcecutiveStomp+" Ataques de Stomp consecutivos, sin tocar el suelo.",
		
		
		"Golpear a los enemigos con el Ataque Throw "+achievments.maxStrongSingle_v+" veces.",
		
		
		"Matar a "+achievments.getPowerUpMaxValues_f(0)+" enemigos con  Martillo en una sola jugada.",
		
		
		
		"Matar a "+achievments.getPowerUpMaxValues_f(1)+" enemigos con Cohetes en una sola jugada.",
		
		
		"Matar a "+achievments.getPowerUpMaxValues_f(2)+" enemigos con Tornado en una sola jugada.",
		
		
		"Matar a "+achievments.getPowerUpMaxValues_f(3)+" enemigos con Taladro en una sola jugada. ",
		
		
		"Matar a "+achievments.getPowerUpMaxValues_f(4)+" enemigos con Asteroides en una sola jugada.",
		
		
		"Matar "+achievments.maxCountBully_v+" Bullys en una sola jugada.",
		
		
		"Matar "+achievments.maxCountSpiks_v+" Spikys en una sola jugada.",
		
		
		"Matar "+achievments.maxCountSpazzy_v+" Spazzy en una sola jugada.",
		
		
		"Llegar a la ola  "+
		achievments.maxWaveLongRunner_v+".",
		
		
		"Finalizar el juego en Modo Difícil.",
		
		
		"Mata a "+achievments.maxCountKillNoHit_v+" enemigos sin tomar\nningún golpe.",
		
		
		"Matar a "+achievments.maxExplosionKills_v+" enemigos con la explosión de Bomby en una sola jugada."
		
		
	};
	/// <summary>
	/// German descriptions in id order, shown by action_f for the Alemao key.
	/// </summary>
	static string[] textsAl_v = new string[]{
		
		
		"Beende das Spiel in Hardcore-Modus.",
				
		
		"Beende das Spiel in Zeitfahren-Modus.",
		
		
		"Sammle "+achievments.maxGoldParticle_v+" Goldene Partikel\nin einem Spiel.",
		
		
		"Töte "+achievments.maxNumInimigosDestruidosUltra_v+" Gegner mit einem einzigen SUHA.",
		
		
		"Obtain all Upgrades.",
		
		
		"Pralle "+achievments.maxBounceConceputiveGoldy_v+
		" Male auf einem Goldy.",
		
		
		"Verbinde "+achievments.maxConcecutiveStomp+" aufeinanderfolgende Stomp-Attacke, ohne die Erde berührt zu haben.",
		
		
		"Treffe die Gegner "+achievments.maxStrongSingle_v+
		" Male mit einer Throw-Attacke.",
		
		
		"Töte "+achievments.getPowerUpMaxValues_f(0)+" Gegner mit einem Hammer im einzigen Spiel.",
		
		
		"Töte "+achievments.getPowerUpMaxValues_f(1)+" Gegner mit Raketen im einzigen Spiel.",
		
		
		"Töte "+achievments.getPowerUpMaxValues_f(2)+" Gegner mit einem Tornado\nim einzigen Spiel.",
		
		
		"Töte "+achievments.getPowerUpMaxValues_f(3)+" Gegner mit einer Bohrmaschine\nim einzigen Spiel. ",
		
		
		"Töte "+achievments.getPowerUpMaxValues_f(4)+" Gegner mit Asteroiden im einzigen Spiel. ",
		
		
		"Töte "+achievments.maxCountBully_v+" Bullys im einzigen Spiel.",
		
		
		"Töte "+achievments.maxCountSpiks_v+" Spikys im einzigen Spiel.",
		
		
		"Töte "+achievments.maxCountSpazzy_v+" Spazzys im einzigen Spiel.",
		
		
		"Erreiche die "+
		achievments.maxWaveLongRunner_v+". Welle. ",
		
		
		"Beende das Spiel im „Schweren“ Modus.",
				
		
		"Töte "+achievments.maxCountKillNoHit_v+" Gegner, ohne selbst\ngetroffen zu werden. ",
		
		
		"Töte "+achievments.maxExplosionKills_v+" Gegner mit einer Bomby-Explosion im einzigen Spiel."
		
		
	};
	/// <summary>
	/// Russian descriptions in id order, shown by action_f for the Russo key.
	/// </summary>
	static string[] textsRs_v = new string[]{
		
		
		"Пройдите игру в режиме «Хардкор».",
		
		
		"Пройдите игру в режиме «На время».",
		
		
		"Соберите "+achievments.maxGoldParticle_v+" золотых частиц\nв одиночной игре.",
		
		
		"Destroy "+achievments.maxNumInimigosDestruidosUltra_v+" enemies with a single SUHA.",
		
		
		"Заработайте все улучшения.",
	
		
		"Прыгните "+achievments.maxBounceConceputiveGoldy_v+
		" раз подряд на голдика.",
		
		
		"Проведите "+achievments.maxConcecutiveStomp+" последовательных «Ударов», не касаясь земли.",
		
		
		"Убейте врагов «Броском» "+achievments.maxStrongSingle_v+
		" раз.",

		
		"Убейте молотом "+achievments.getPowerUpMaxValues_f(0)+" врагов в одиночной игре.",
		
		
		"Убейте ракетами "+achievments.getPowerUpMaxValues_f(1)+" врагов в одиночной игре.",
		
		
		"Убейте с помощью торнадо "+achievments.getPowerUpMaxValues_f(2)+" врагов в одиночной игре. ",
		
		
		"Убейте буром "+achievments.getPowerUpMaxValues_f(3)+" врагов в одиночной игре.",
		
		
		"Убейте астероидами "+achievments.getPowerUpMaxValues_f(4)+" врагов в одиночной игре.",
		
		
		"Убейте "+achievments.maxCountBully_v+" задир в одиночной игре.",
		
		
		"Убейте "+achievments.maxCountSpiks_v+" шипастиков в одиночной игре.",
		
		
		"Убейте "+achievments.maxCountSpazzy_v+" ушлепиков в одиночной игре.",
		
		
		"Доберитесь до "+
		achievments.maxWaveLongRunner_v+"-й волны.",
		
		
		"Пройдите игру в сложном режиме.",
		
		
		"Убейте "+achievments.maxCountKillNoHit_v+
		" врагов,\nне получив урона.",
		
		
		"Убейте взрывом Бомбика "+achievments.maxExplosionKills_v+
		" врагов в одиночной игре."
		
		
	};
	/// <summary>
	/// French descriptions in id order, shown by action_f for the Frances key.
	/// </summary>
	static string[] textsFr_v = new string[]{
		
		
		"Terminez le jeu en mode Hardcore.",
		
		
		"Terminez le jeu en mode Time Trial.",
		
		
		"Rassemblez "+achievments.maxGoldParticle_v+" Dorées\nen une seule partie.",
		
		
		"Éliminez "+achievments.maxNumInimigosDestruidosUltra_v+" ennemis en n’utilisant qu’un SUHA.",
		
		
		"Obtain all Upgrades.",
		
		
		"Rebondir "+achievments.maxBounceConceputiveGoldy_v+
		" fois de suite sur Goldy.",

		
		"Faites "+achievments.maxConcecutiveStomp+" Attaques de Stomp consécutives sans toucher le sol.",
		
		
		"Hit enemies using the Throw attack "+achievments.maxStrongSingle_v+
		" times",

		
		"Tuez "+achievments.getPowerUpMaxValues_f(0)+" ennemis avec le Marteau en une seule partie.",
		
		
		"Tuez "+achievments.getPowerUpMaxValues_f(1)+" ennemis avec la Roquette en une seule partie. ",
		
		
		"Tuez "+achievments.getPowerUpMaxValues_f(2)+" ennemis avec la Tornade en une seule partie. ",
		
		
		"Tuez "+achievments.getPowerUpMaxValues_f(3)+" ennemis avec la Perceuse en une seule partie. ",
		
		
		"Tuez "+achievments.getPowerUpMaxValues_f(4)+" ennemis avec des Astéroïdes en une seule partie.",
		
		
		"Tuez "+achievments.maxCountBully_v+" Bullys en une seule partie.",
		
		
		"Tuez "+achievments.maxCountSpiks_v+" Spikys en une seule partie. ",
		
		
		"Tuez "+achievments.maxCountSpazzy_v+" Spazzys en une seule partie.",
		
		
		"Atteignez la "+achievments.maxWaveLongRunner_v+"ème vague.",
		
		
		"Terminez le jeu en mode Difficile.",
		
		
		"Tuez "+achievments.maxCountKillNoHit_v+" ennemis sans\nse prendre aucun coup. ",
		
		
		"Tuez "+achievments.maxExplosionKills_v+
		" ennemis grâce aux explosions de Bomby en une seule partie."
		
		
	};
	
	
	/// <summary>
	/// Returns the English description whatever the current language. Valid indexes are 0 to 19;
	/// any other index throws IndexOutOfRangeException.
	/// </summary>
	public string getText_ig (int num){
		
		return textsIg_v[num];
		
	}
	
	
	/// <summary>
	/// Returns the Portuguese description whatever the current language, with the same 0 to 19
	/// range.
	/// </summary>
	public string getText_pt (int num){
		
		return textsPt_v[num];
		
	}
	
	
	public Sprite getIcon_f(int num){
		
		return icons_v[num];
		
	}
	
	
	/// <summary>
	/// Returns the English title with no language check. The index must be 0 to 19.
	/// </summary>
	public string getTittle_ig(int num){
		
		return textTitle_ig[num];
		
	}
	
	
	/// <summary>
	/// Returns the Portuguese title with no language check. The index must be 0 to 19.
	/// </summary>
	public string getTittle_pt(int num){
		
		return textTitle_pt[num];
		
	}

	
	/// <summary>
	/// Returns the title for index num in the stored language, choosing among the six title arrays.
	/// </summary>
	public string getTittle_f(int num){
		
		// Stays empty when the stored language matches none of the six keys, so callers get an
		// empty string rather than null.
		string str = string.Empty;
		
		// Each key is tested in a separate if, and getIdioma_f is called again for each test. The
		// match is exact and case-sensitive.
		if(mainData.getIdioma_f() == "English")
			str = textTitle_ig[num];
		if(mainData.getIdioma_f() == "Portugues")
			str = textTitle_pt[num];
		if(mainData.getIdioma_f() == "Espanhol")
			str = textTitle_es[num];
		if(mainData.getIdioma_f() == "Alemao")
			str = textTitle_al[num];
		if(mainData.getIdioma_f() == "Russo")
			str = textTitle_rs[num];
		if(mainData.getIdioma_f() == "Frances")
			str = textTitle_fr[num];
		
		return str;
		
	}
	
	
	/// <summary>
	/// Fills screen's children named icon, txt and txtTitle from the achievement object ac. The
	/// sprite and colour come from ac's child icon. Both objects must have those children: if
	/// Transform.Find returns null, the GetComponent call that follows throws.
	/// </summary>
	public void action_f(GameObject ac, GameObject screen){
		
		
		// The loop checks every id instead of stopping at the first match. If ac's name is not in
		// the list, the screen is left unchanged.
		for (int i = 0; i < names_v.Length; i++) {
			
			
			if(names_v[i] == ac.name){
				
				
				// The sprite is copied before the language checks, so it updates even when the
				// language key matches none of them.
				screen.transform.Find("icon").GetComponent<Image>().sprite = 
					ac.transform.Find("icon").GetComponent<Image>().sprite;
				
				
				// The language blocks are independent ifs. With an unknown key, txt and txtTitle
				// keep whatever text they showed before.
				if(mainData.getIdioma_f() == "Portugues"){
					
					
					screen.transform.Find("txt").GetComponent<Text>().text = textsPt_v[i];
					screen.transform.Find("txtTitle").GetComponent<Text>().text = textTitle_pt[i];
					
					
				}
				
				
				if(mainData.getIdioma_f() == "English"){
					
					
					screen.transform.Find("txt").GetComponent<Text>().text = textsIg_v[i];
					screen.transform.Find("txtTitle").GetComponent<Text>().text = textTitle_ig[i];
					
					
				}
				
				
				if(mainData.getIdioma_f() == "Espanhol"){
					
					
					screen.transform.Find("txt").GetComponent<Text>().text = textsEs_v[i];
					screen.transform.Find("txtTitle").GetComponent<Text>().text = textTitle_es[i];
					
					
				}
				
				
				if(mainData.getIdioma_f() == "Alemao"){
					
					
					screen.transform.Find("txt").GetComponent<Text>().text = textsAl_v[i];
					screen.transform.Find("txtTitle").GetComponent<Text>().text = textTitle_al[i];
					
					
				}
				
				
				if(mainData.getIdioma_f() == "Russo"){
					
					
					screen.transform.Find("txt").GetComponent<Text>().text = textsRs_v[i];
					screen.transform.Find("txtTitle").GetComponent<Text>().text = textTitle_rs[i];
					
					
				}
				
				
				if(mainData.getIdioma_f() == "Frances"){
					
					
					screen.transform.Find("txt").GetComponent<Text>().text = textsFr_v[i];
					screen.transform.Find("txtTitle").GetComponent<Text>().text = textTitle_fr[i];
					
					
				}
				
				
				// The tint is copied along with the sprite, so the details icon matches the colour
				// the list item's icon has at this moment.
				screen.transform.Find("icon").GetComponent<Image>().color =
					ac.transform.Find("icon").GetComponent<Image>().color;
				
				
			}

		}
		
	}

}
