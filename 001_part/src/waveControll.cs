/*
 * Runs the wave cycle of a gameplay scene. start_f loads the saved wave, sets per-enemy maximums
 * from fixos, and starts timed spawns from the wave's eventuais, insertos and bloodC entries.
 * Values reported through addMaxMpCounter_f decide when the wave's target in maxMpWave_v is
 * passed. nextWave_f then polls through nextR_f until the field is clear enough, advances the
 * index (wrapping to 0 after the last wave), restarts the spawns and saves. staticAtualWaveNum_v
 * is exposed through a static getter.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[System.Serializable]
public class waveControll : MonoBehaviour {

	public AudioSource ac_v;
	public AudioClip audioUltimaWave_v;

	[System.Serializable]
	public struct dataFixo
	{
		/// <summary>
		/// For each wave, enemies[k] is passed to mainGamePlay.setMaxEnemies_f as the maximum for
		/// enemy index k.
		/// </summary>
		public int[] enemies;
	};
	public dataFixo[] fixos = new dataFixo[0];

	[System.Serializable]
	public class dataEventuais
	{
		public Enemies []enemies;
	};
	public dataEventuais[] eventuais;

	[System.Serializable]
	public class Enemies
	{
		/// <summary>
		/// Delays in seconds, one timed spawn per entry, for the enemy whose index is this entry's
		/// position in the enemies array.
		/// </summary>
		public int []tempoEn;
	};

	[System.Serializable]
	public class dataInsertos
	{
		public EnemiesInsertos []enemies;
	};
	public dataInsertos[] insertos = new dataInsertos[0];

	[System.Serializable]
	public class EnemiesInsertos
	{
		public int []tempoEn;
		/// <summary>
		/// porcentagemEn[b] is the chance, compared with a roll from 0 to 100, that the spawn at
		/// tempoEn[b] happens.
		/// </summary>
		public int []porcentagemEn;
	};

	[System.Serializable]
	public struct dataBloodC
	{
		/// <summary>
		/// Spawn delays for enemy index 18 in each wave.
		/// </summary>
		public int []tempo;
	};
	public dataBloodC[] bloodC = new dataBloodC[0];
	
	/// <summary>
	/// One flag per wave, with only the current wave set; its length also decides where the wave
	/// index wraps.
	/// </summary>
	private bool []atualWave_v;
	private int quantEventual_v;
	private int atualWaveNum_v;
	/// <summary>
	/// Sum of the values passed to addMaxMpCounter_f during the current wave, compared with
	/// maxMpWave_v.
	/// </summary>
	private int maxMpCounterWave_v;
	private int countTimeWave_v;
	private int countEnemieValid_v;
	private bool nextwave;
	
	private bool addedAllEnemieWave;
	
	public GameObject gameSaved_v;
	
	public TimeTriallGame timeTriall_s;
	private countTime countTime_s;
	public Vector2[] timesTimeTriallMode_v;
	public int waveBackRotateActive_v;
	private rotateRandom backRotate_v;
	private waveCounterBarr waveCounterBarr_s;
	private backGroundTranslate back_s;
	private mainGamePlay main_s;
	public GameObject fade_v;
	
	public bool []eventuaisDestroyCondition_v;
	private int minEnemies_v = 2;
	public int []maxMpWave_v;
	public string []inimigoDestruido_v;
	
	private static int atualTargetMaxMpWave_v;
	private static int staticAtualWaveNum_v;
	private static bool staticNextwave_v;
	
	public void Awake()
	{
		mainData.setEnding_f (false);
		main_s = GameObject.FindWithTag ("mainGamePlay").GetComponent<mainGamePlay> ();
		waveCounterBarr_s = GameObject.FindWithTag ("xpowerFill").GetComponent<waveCounterBarr>();
		back_s = GameObject.FindWithTag ("mainBackGround").GetComponent<backGroundTranslate>();
		countTime_s = GameObject.Find ("countWave").GetComponent<countTime>();
		// This runs before start_f loads the saved wave, so it takes entry 0 of maxMpWave_v;
		// start_f does not refresh it, but nextR_f does on each wave change.
		atualTargetMaxMpWave_v = maxMpWave_v [atualWaveNum_v];

		if (GameObject.FindWithTag ("giraNucleo"))
			backRotate_v = GameObject.FindWithTag ("giraNucleo").GetComponent<rotateRandom>();

		if (mainData.getTimeTrialMode_f() == true)
		{
			timeTriall_s.gameObject.SetActive (true);
		}

		ultimaWaveMusic_f();

		// Outside the "gamePlay" scene the field counts as clear only with zero counted enemies
		// left; the wave is not loaded yet here, so minEnemies_f does the same on waves 28 and 29.
		if (Application.loadedLevelName != "gamePlay")
			minEnemies_v = 0;

		// Clears the "end" key that nextWave_f and nextR_f check, so a new scene starts able to
		// advance.
		PlayerPrefs.SetInt ("end", 0);
	}

	IEnumerator test ()
	{
		yield return new WaitForSeconds (3);
		addEffectNextWave_f ();
	}
	
	public void start_f ()
	{
		atualWave_v = new bool[maxMpWave_v.Length];
		// The wave index comes from save data and must be below the length of maxMpWave_v and of
		// every other per-wave array.
		atualWaveNum_v = mainData.loadWave_f ();
		updateWave_f ();
		StartCoroutine (countTimeWave_f ());
		main_s.addEnemieInitial_f ();
		addEventuais ();
		addInsertos ();

		addBloodC();
		staticAtualWaveNum_v = atualWaveNum_v;
		
		// Resuming on or after waveBackRotateActive_v enables the background rotation at once;
		// during play, nextR_f enables it only on that exact wave.
		if (atualWaveNum_v >= waveBackRotateActive_v)
		{
			if (backRotate_v)
				backRotate_v.enabled = true;
		}
		
		timeTriallValue_f();
	}
	
	public bool checkEnemieInEventual_f (int enemie)
	{
		bool t = false;
		
		// Returns true only if the current wave has an entry for this enemy index with at least
		// one timer.
		if (eventuais[atualWaveNum_v].enemies.Length > enemie)
			if (eventuais[atualWaveNum_v].enemies[enemie].tempoEn.Length > 0)
		{
			t = true;
		}
		
		return t;
	}
	
	public static int getStaticAtualWaveNum_f ()
	{
		return staticAtualWaveNum_v;
	}
	
	public int getAtualWave_f ()
	{
		return atualWaveNum_v;
	}
	
	void updateWave_f ()
	{
		for (int i = 0; i < atualWave_v.Length; i++)
			atualWave_v [i] = false;
		
		atualWave_v [atualWaveNum_v] = true;
		
		for (int k = 0; k < fixos[atualWaveNum_v].enemies.Length; k++)
		{
			main_s.setMaxEnemies_f (k, fixos [atualWaveNum_v].enemies [k]);
			if (k == fixos [atualWaveNum_v].enemies.Length)
			{
				addedAllEnemieWave = true;
			}
		}
	}
	
	public void addMaxMpCounter_f (int  evt)
	{
		maxMpCounterWave_v += evt;
		checkMpWave_f ();
	}
	
	private void checkMpWave_f ()
	{
		if (mainData.getDestroyAllEnemies_f () == true)
			return;
		
		if (main_s.mainNucleo_s != null)
			if (maxMpCounterWave_v == maxMpWave_v [atualWaveNum_v] / 2)
		{
			main_s.mainNucleo_s.addCalombo_f ();
		}
		// Passing the target, by a strictly greater sum, calls zeraMaxEnemies_f and sets nextwave.
		// Tutorial step 5 is shown once, while the tutorial stage is below 2.
		if (maxMpCounterWave_v > maxMpWave_v [atualWaveNum_v] && addedAllEnemieWave == false)
		{
			main_s.zeraMaxEnemies_f ();
			nextwave = true;
			staticAtualWaveNum_v = atualWaveNum_v;
			if (main_s.mainNucleo_s != null)
				if (main_s.mainNucleo_s.getCalombo2_f() == false)
				main_s.mainNucleo_s.addCalombo_f ();
			if (main_s.getTutorial_f() < 2)
			{
				main_s.setTutorial_f (2);
				main_s.instrGamePlay_f (5);
			}
		}
	}
	
	public void nextWave_f ()
	{
		if (PlayerPrefs.GetInt ("end") == 1) return;

		// Stopping by name first keeps a single polling loop, so a second call restarts it instead
		// of running two.
		StopCoroutine ("nextR_f");
		StartCoroutine ("nextR_f");
	}
	
	void addEffectNextWave_f ()
	{
		cameraLenta cl = gameObject.AddComponent<cameraLenta> ();
		cl .delay = 0.1f;
		
		GameObject el =  Instantiate(fade_v) as GameObject;
		el.transform.parent = GameObject.Find ("Canvas").transform;
		el.transform.localPosition = Vector3.zero;
		el.GetComponent<UnityEngine.UI.Image>().color = Color.white;
		Color color = Color.white;
		color.a = 0.8f;
		
		fadeImage fi = el.GetComponent<fadeImage>();
		fi.destroyThisOnEnding_v = true;
		fi.clarearOnStart_v = true;
		fi.clarear_f();
		fi.force = 0.05f;
		
	}
	
	void timeTriallValue_f ()
	{
		if (mainData.getTimeTrialMode_f() == true)
		{
			// In time trial mode, timesTimeTriallMode_v needs an entry for every wave.
			timeTriall_s.action (timesTimeTriallMode_v [atualWaveNum_v], main_s);
		}
		countTime_s.stopTime_f ();
		countTime_s.action ();
	}
	
	private string nameDestruido;
	public IEnumerator nextR_f ()
	{
		yield return new WaitForSeconds (0.1f);
		
		nameDestruido = "none";
		
		// Objects tagged "grounded" are counted only when they are on layer 9.
		GameObject[] enemies_v = GameObject.FindGameObjectsWithTag ("enemie");
		GameObject[] groundEnemies = GameObject.FindGameObjectsWithTag ("grounded");
		
		for (int i = 0; i < groundEnemies.Length; i++)
		{
			if (groundEnemies[i].layer == 9)
				enemies_v = arrayAdd.addGameObjectInArray_f (enemies_v, groundEnemies[i]);
		}
		
		countEnemieValid_v = 0;
		for (int i = 0; i < enemies_v.Length; i++)
		{
			// Objects without myNum, and those whose number is 17 or 18, are not counted.
			if (enemies_v[i].GetComponent<myNum>())
				if (enemies_v[i].GetComponent<myNum>().getMyNum_f() != 17 && enemies_v[i].GetComponent<myNum>().getMyNum_f() != 18)
				countEnemieValid_v++;
		}
		
		// nameDestruido equals the wave's configured name only while an object of that name exists
		// in the scene.
		if (GameObject.Find (inimigoDestruido_v [atualWaveNum_v]))
			if (inimigoDestruido_v[atualWaveNum_v] != string.Empty)
			nameDestruido = GameObject.Find (inimigoDestruido_v [atualWaveNum_v]).gameObject.name;
		
		bool condicaoWaveAceita = true;
		bool condicaoNucleoAceita = true;
		// Retries every 0.1 s while more than minEnemies_f () counted enemies remain, while the
		// wave's named enemy still exists, or while this wave needs all chance enemies gone and
		// some are still pending.
		if (countEnemieValid_v > minEnemies_f () || nameDestruido == inimigoDestruido_v [atualWaveNum_v] ||	eventuaisDestroyCondition_v[atualWaveNum_v] == true && quantEventual_v != 0)
		{
			// The loop restarts itself after a delay, and this pass continues with its flag false,
			// so it cannot advance.
			yield return new WaitForSeconds (0.1f);
			StopCoroutine ("nextR_f");
			StartCoroutine ("nextR_f");
			condicaoWaveAceita = false;
		}
		if (main_s.mainNucleo_s != null)
		{
			// With a nucleus present, its counters are reset only when the wave condition held and
			// nothing remains; otherwise this pass also retries.
			if (main_s.mainNucleo_s.getCalomboRestante_f()== 0 && main_s.mainNucleo_s.getCalombo1_f()== true && condicaoWaveAceita == true)
			{
				main_s.mainNucleo_s.resetaCalombo_f();
			}
			else
			{
				yield return new WaitForSeconds (0.1f);
				StopCoroutine ("nextR_f");
				StartCoroutine ("nextR_f");
				condicaoNucleoAceita = false;
			}
		}
		
		if (nextwave == true && condicaoWaveAceita == true && condicaoNucleoAceita == true && PlayerPrefs.GetInt("end") != 1)
		{
			// Wrap example: with 30 waves, index 29 goes back to 0.
			if (atualWaveNum_v < atualWave_v.Length - 1)
				atualWaveNum_v++;
			else
				atualWaveNum_v = 0;
			
			// Old chance timers stop and the counters reset before updateWave_f and the new wave's
			// spawns start.
			zeraEventuais_f ();
			maxMpCounterWave_v = 0;
			addedAllEnemieWave = false;
			nextwave = false;
			updateWave_f ();
			main_s.addEnemieInitial_f ();
			addEffectNextWave_f ();
			main_s.setZerou_f (false);

			looksData.checkLooksData_f (atualWaveNum_v);
			timeTriallValue_f ();
			countTimeWave_v = 0;
			
			if (atualWaveNum_v == waveBackRotateActive_v)
			{
				if (backRotate_v)
					backRotate_v.enabled = true;
			}
			addEventuais ();
			addInsertos ();
			addBloodC ();
			atualTargetMaxMpWave_v = maxMpWave_v [atualWaveNum_v];
			staticAtualWaveNum_v = atualWaveNum_v;

			achievments.checkAchievment_f (7, null);
			StartCoroutine (savewait_f ());
		}
	}

	IEnumerator savewait_f ()
	{
		main_s.setPassandpDeWave_f (true);
		yield return new WaitForSeconds (0.5f);
		if (Application.loadedLevelName == "gamePlayNucleo")
		{
			// In the "gamePlayNucleo" scene only waves up to 5 are saved; other scenes save every
			// wave.
			if (atualWaveNum_v <= 5) save_f ();
		}
		else save_f ();
		
		print ("save");
		waveCounterBarr_s.setPassou_f (true);
		waveCounterBarr_s.updateText_f ();
		waveCounterBarr_s.checkPassaWave_f ();
		waveCounterBarr_s.restart_f();
		waveCounterBarr_s.zeraBarr_f();
		yield return new WaitForSeconds(0.5f);
		main_s.GetComponent<notiLook>().action_f(atualWaveNum_v);
		// setPassandpDeWave_f stays true while getFazendoSUHA_f reports true.
		if (main_s.getFazendoSUHA_f() == false)
		{
			main_s.setPassandpDeWave_f (false);
			print ("passei de wave false");
		}

		ultimaWaveMusic_f();
	}

	private void ultimaWaveMusic_f ()
	{
		// This reads the saved wave, so after a save it sees the new index. It swaps to the
		// last-wave clip only in the "gamePlay" scene when that value is 29.
		if (mainData.loadWave_f () == 29 && Application.loadedLevelName == "gamePlay")
		{
			Destroy (ac_v.gameObject.GetComponent<musicPlayRandom>());
			ac_v.clip = audioUltimaWave_v;
			ac_v.Play();
			ac_v.loop = true;
			ac_v.playOnAwake = true;
		}
	}

	void passarDeWAveCondition_f ()
	{
		
	}
	
	public void save_f ()
	{
		main_s.mainData_s.saveMp_f (main_s.getMp_f ());
		main_s.mainData_s.savePp_f (main_s.getPp_f ());
		main_s.mainData_s.saveSkills_f ();
		main_s.mainData_s.saveCoracao_f (GameObject.FindWithTag ("Player").GetComponent<player>().getLife_f ());
		mainData.saveWave_f (atualWaveNum_v);
		main_s.mainData_s.saveLifeEsfera_f ();
		main_s.mainData_s.saveLifeEsferaNucleo_f ();
		back_s.saveBackGround_f ();
		main_s.mainData_s.savePorcentMaxBarPP_f (main_s.getMaxPPBarr_f ());
	}
	
	public int getQuantEventual_f ()
	{
		return quantEventual_v;
	}
	
	public void decrementEventual_f ()
	{
		// Floors the count at zero, so extra calls after zeraEventuais_f cannot make it negative.
		quantEventual_v --;
		if (quantEventual_v < 0)
			quantEventual_v = 0;
	}
	
	public void addEventuais ()
	{
		quantEventual_v = 0;

		if (eventuais.Length > 0)
		{
			for (int i = 0; i < eventuais[atualWaveNum_v].enemies.Length; i++)
			{
				if (eventuais[atualWaveNum_v].enemies[i].tempoEn.Length > 0)
				{
					for (int j = 0; j < eventuais[atualWaveNum_v].enemies[i].tempoEn.Length; j++)
					{
						eventuaisR_v.Add (addEvenuaisNumerator_f (i, j));
						// Each coroutine is stored so that zeraEventuais_f can stop pending chance
						// spawns when the wave changes; quantEventual_v counts them.
						StartCoroutine (eventuaisR_v [eventuaisR_v.Count - 1]);
						quantEventual_v ++;
					}
				}
			}
		}
	}
	
	private List<IEnumerator> eventuaisR_v = new List<IEnumerator> ();

	public void zeraEventuais_f ()
	{
		foreach (IEnumerator e in eventuaisR_v)
			StopCoroutine (e);
		eventuaisR_v.Clear ();
		quantEventual_v = 0;
	}
	
	public IEnumerator addEvenuaisNumerator_f (int a, int b)
	{
		float timeWait = eventuais[atualWaveNum_v].enemies [a].tempoEn [b];

		// The enemy's ajustTimeApearEnemie_v lead time is subtracted only when it fits. A tempo of
		// 10 with an adjustment of 3 waits 7 s, while a tempo of 2 with an adjustment of 3 waits
		// the full 2 s.
		if (timeWait >= main_s.ajustTimeApearEnemie_v [a])
			timeWait -= main_s.ajustTimeApearEnemie_v [a];

		yield return new WaitForSeconds (timeWait);
		main_s.addSpecificEnemie_f (a, "Eventual");
	}
	
	public int minEnemies_f ()
	{
		// Waves 28 and 29 require zero counted enemies before advancing.
		if (atualWaveNum_v == 28 || atualWaveNum_v == 29)
			return 0;
		return minEnemies_v;
	}
	
	public void addInsertos ()
	{
		if (insertos.Length > 0)
		{
			
			for (int i = 0; i < insertos[atualWaveNum_v].enemies.Length; i++)
			{
				if (insertos[atualWaveNum_v].enemies[i].tempoEn.Length > 0)
				if (insertos[atualWaveNum_v].enemies[i].porcentagemEn.Length > 0)
				{
					for (int j = 0; j < insertos[atualWaveNum_v].enemies[i].tempoEn.Length; j++)
					{
						StartCoroutine (addInsertosNumerator_f (i, j));
					}
				}
			}
		}
	}
	
	public IEnumerator addInsertosNumerator_f (int a, int b)
	{
		int wave = atualWaveNum_v;
		yield return new WaitForSeconds (insertos[atualWaveNum_v].enemies [a].tempoEn [b]);
		// A timer of a wave that has already passed spawns nothing.
		if (wave != atualWaveNum_v) yield break;
		// Random.Range with int bounds excludes 101, so rNum runs from 0 to 100. A chance of 100
		// always spawns, and a chance of 0 still spawns on a roll of 0.
		int rNum = Random.Range (0,101);
		if (rNum <= insertos[atualWaveNum_v].enemies [a].porcentagemEn [b])
		{
			main_s.addSpecificEnemie_f (a, "Inserto");
		}
	}
	
	public void addBloodC ()
	{
		if (bloodC.Length > 0)
		{
			for (int i = 0; i < bloodC[atualWaveNum_v].tempo.Length; i++)
			{
				if (bloodC[atualWaveNum_v].tempo.Length > 0)
				{
					StartCoroutine(addBloodCNumerator (18, i));
				}
			}
		}
	}
	
	public IEnumerator addBloodCNumerator (int numEnemie, int tempo)
	{
		float timeWait = bloodC[atualWaveNum_v].tempo[tempo];
		
		if (timeWait >= main_s.ajustTimeApearEnemie_v [numEnemie])
			timeWait -= main_s.ajustTimeApearEnemie_v [numEnemie];
		
		yield return new WaitForSeconds (timeWait);
		main_s.addSpecificEnemie_f (numEnemie, "BloodC");
	}

	public IEnumerator countTimeWave_f ()
	{
		// Keeps adding one per second by starting a fresh copy of itself; nextR_f resets the count
		// to 0 on each new wave.
		yield return new WaitForSeconds (1f);
		countTimeWave_v ++;
		StartCoroutine (countTimeWave_f ());
	}
}
