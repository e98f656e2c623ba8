using UnityEngine;
using Xunit;

public class J20NucleoTest : EngineTest
{
	// "gamePlayNucleo": the stage of J18 with the core's main object, its music, the calombo prefab,
	// the background effect and the player's super attack animator.
	static mainNucleo Nucleo()
	{
		Stage.Layout();
		mainData.setMode_f(2);
		GameObject music = new GameObject("music");
		music.AddComponent<AudioSource>();
		musicPlayRandom mr = music.AddComponent<musicPlayRandom>();
		mr.audio_v = new[] { Scenes.Clip("stage", 60) };
		mr.enabled = false;
		mainNucleo n = new GameObject("mainNucleo").AddComponent<mainNucleo>();
		n.music_s = mr;
		n.musicNucleo_v = Scenes.Clip("nucleo", 60);
		n.mainGp_s = Stage.Main;
		Stage.Main.mainNucleo_s = n;
		GameObject calombo = Stage.Prefab("calombo");
		calombo.AddComponent<calomboDeath>();
		n.calombo_v = calombo;
		n.initialPosition_v = new Vector3(0, 10, 0);
		GameObject back = new GameObject("backGroundEffect");
		back.tag = "backGroundEffect";
		back.AddComponent<MeshRenderer>();
		back.AddComponent<fadeMaterial>();
		back.AddComponent<paralaxOfSet>();
		Stage.Child(Stage.Planet, "hitTexture");
		GameObject an = Stage.Child(Stage.Child(Stage.Player, "gr"), "an");
		anSuperAttack sa = an.AddComponent<anSuperAttack>();
		sa.playerC_s = Stage.Player.GetComponent<playerControll>();
		sa.player_s = Stage.Player.GetComponent<player>();
		sa.playerC_s.gravidade_s = Stage.Player.AddComponent<gravidade>();
		sa.playerC_s.gravidade_s.planetaAlvo = Stage.Planet;
		sa.playerC_s.gravidade_s.enabled = false;
		sa.coracaoPlaneta_v = Stage.Child(Stage.Planet, "coracao");
		sa.soundHitC_v = Scenes.SoundPrefab("hitC", 0.2f);
		sa.soundRocketB_v = Scenes.SoundPrefab("rocketB", 0.2f);
		return n;
	}

	[Fact]
	public void NucleoPlaysItsMusicSpawnsCalombosAndGivesTheSuperSmash()
	{
		mainNucleo n = null;
		Host.SceneLayout = s => Host.Layout(() => n = Nucleo());
		Host.LoadScene("gamePlayNucleo");
		Host.RunFrames(2);
		AudioSource music = n.music_s.GetComponent<AudioSource>();
		Assert.Equal("nucleo", music.clip.name);
		Assert.True(music.isPlaying);
		Assert.Equal(1, PlayerPrefs.GetInt("foiNucleo"));
		Assert.Equal(1, PlayerPrefs.GetInt("partGame"));

		waveControll wave = Stage.Main.waveC_s[0];
		wave.maxMpWave_v[0] = 10;
		wave.addMaxMpCounter_f(5);
		Host.RunSeconds(1.6f);
		GameObject first = GameObject.Find("calombo(Clone)");
		Assert.NotNull(first);
		Assert.True(n.getCalombo1_f());
		n.addCalombo_f();
		Host.RunSeconds(3);
		Assert.Single(Object.FindObjectsOfType<calomboDeath>());

		Object.Destroy(first);
		Host.RunFrames(1);
		Assert.Equal(1, n.getCalomboRestante_f());
		Assert.True(GameObject.FindWithTag("smashCamera").animation.IsPlaying("superSmashCamera"));
		Host.RunSeconds(2);
		Assert.True(n.getCalombo2_f());
		Assert.NotNull(GameObject.Find("calombo(Clone)"));
		NoErrors();
	}
}
