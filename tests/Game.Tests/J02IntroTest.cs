/*
 * Runs the menu scene's opening. On a first run a pre-intro fades its credit and title, then the
 * intro plays sprite frames and music until a tap or its end shows the game object with its main
 * menu and sets assistiuVideo to 1. With assistiuVideo already 1 the scene goes straight to the
 * game with its music. The main menu's Replay item plays the intro again and returns to the menu.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class J02IntroTest : EngineTest
{
	/// <summary>
	/// GameObject.Find returns active objects only, so this tells whether the named object is
	/// present and active.
	/// </summary>
	static bool Shown(string name) { return GameObject.Find(name) != null; }

	[Fact]
	public void FirstRunShowsPreIntroThenIntroAndAttackSkipsToGame()
	{
		Host.LoadScene("menu");
		Host.RunFrames(2);
		Assert.True(Shown("preIntro"));
		Assert.False(Shown("intro") || Shown("game"));
		Text credit = GameObject.Find("credit").GetComponent<Text>(), title = GameObject.Find("title").GetComponent<Text>();
		Host.RunSeconds(1.2f);
		Assert.True(credit.color.a <= 0 && title.color.a <= 0);
		Assert.True(Shown("intro"));
		Image video = GameObject.Find("video").GetComponent<Image>();
		Assert.Equal("videos/introVideo/Intro_30fps_Full_00001", video.sprite.name);
		AudioSource music = GameObject.Find("musica").GetComponent<AudioSource>();
		// A tap just as the intro appears doesn't end it: half a second later it is still shown
		// and its frames have moved on.
		Host.Tap(KeyCode.Z);
		Host.RunSeconds(0.5f);
		Assert.True(Shown("intro"));
		Assert.Equal("intro", music.clip.name);
		Assert.True(music.isPlaying);
		Assert.NotEqual("videos/introVideo/Intro_30fps_Full_00001", video.sprite.name);

		Host.RunSeconds(1);
		Host.Tap(KeyCode.Z);
		Host.RunFrames(1);
		Assert.False(Shown("intro") || Shown("preIntro"));
		Assert.True(Shown("game"));
		Assert.True(GameObject.Find("mainMenu").GetComponent<controleDeMenu>().enabled);
		Assert.Equal(1, PlayerPrefs.GetInt("assistiuVideo"));
		NoErrors();
	}

	[Fact]
	public void IntroEndsByItselfBeforeItsLastPicture()
	{
		Host.LoadScene("menu");
		Host.RunSeconds(1.5f);
		Image video = GameObject.Find("video").GetComponent<Image>();
		// Left alone, the intro gives way to the game within these 52 s, stopping on frame 00854.
		Host.RunSeconds(52);
		Assert.True(Shown("game"));
		Assert.False(Shown("intro"));
		Assert.Equal("videos/introVideo/Intro_30fps_Full_00854", video.sprite.name);
		Assert.Equal(1, PlayerPrefs.GetInt("assistiuVideo"));
		NoErrors();
	}

	[Fact]
	public void LaterRunGoesStraightToGameWithMusic()
	{
		PlayerPrefs.SetInt("assistiuVideo", 1);
		Host.LoadScene("menu");
		Host.RunFrames(2);
		Assert.True(Shown("game"));
		Assert.False(Shown("intro") || Shown("preIntro"));
		GameObject musica = GameObject.Find("musica");
		Assert.True(musica.GetComponent<musicPlayRandom>().enabled);
		Assert.True(musica.GetComponent<AudioSource>().enabled && musica.GetComponent<AudioSource>().isPlaying);
		Assert.Equal("tema", musica.GetComponent<AudioSource>().clip.name);
		Image black = GameObject.Find("fadeStart").GetComponent<Image>();
		Host.RunSeconds(1);
		// A destroyed Image converts to false, so the fadeStart object is gone within the second.
		Assert.False(black);
		NoErrors();
	}

	[Fact]
	public void ReplayFromTheMenuPlaysTheIntroAgainAndAttackReturnsToTheMenu()
	{
		PlayerPrefs.SetInt("assistiuVideo", 1);
		Host.LoadScene("menu");
		Host.RunSeconds(0.3f);
		controleDeMenu menu = GameObject.Find("mainMenu").GetComponent<controleDeMenu>();
		for (int i = 0; i < 3; i++) { Host.SetAxis("VerticalMenu", -1); Host.RunFrames(1); Host.SetAxis("VerticalMenu", 0); Host.RunSeconds(0.3f); }
		Assert.Equal("Replay", menu.itemSelected_v);
		Host.TapButton("Select");
		Host.RunFrames(1);
		Assert.True(Shown("intro"));
		Assert.False(menu.enabled);
		Image video = GameObject.Find("video").GetComponent<Image>();
		Host.RunSeconds(1.5f);
		Assert.NotEqual("videos/introVideo/Intro_30fps_Full_00001", video.sprite.name);
		Host.Tap(KeyCode.Z);
		Host.RunFrames(1);
		Assert.False(Shown("intro"));
		Assert.True(menu.enabled);
		NoErrors();
	}
}
