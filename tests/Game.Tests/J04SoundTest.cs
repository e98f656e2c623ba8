/*
 * Builds sound objects inside Host.Layout and checks volumes, PlayerPrefs and which clip plays.
 * Volume bars store music and SFX levels in sevenths; musicPlayRandom plays an opening clip, then
 * its tracks; a jingle lowers the music for a while; ambient and spawned sounds follow the SFX
 * level; and a SkipSong item changes the track. Menus builds the controleDeMenu panels these tests
 * drive.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class J04SoundTest : EngineTest
{
	/// <summary>
	/// The 1 s opening clip abertura plays before the given tracks.
	/// </summary>
	static AudioSource Music(params AudioClip[] tracks)
	{
		GameObject musica = new GameObject("musica");
		AudioSource source = musica.AddComponent<AudioSource>();
		musicPlayRandom m = musica.AddComponent<musicPlayRandom>();
		m.fistAudio_v = Scenes.Clip("abertura", 1f);
		m.audio_v = tracks;
		return source;
	}

	[Fact]
	public void VolumeBarsSaveAndSetSourcesAndTracksFollowOneAnother()
	{
		PlayerPrefs.SetFloat("volumeMusic", 0.5f);
		PlayerPrefs.SetFloat("volumeSFX", 0.5f);
		AudioClip[] tracks = { Scenes.Clip("t0", 1f), Scenes.Clip("t1", 1f), Scenes.Clip("t2", 1f) };
		AudioSource music = null;
		Host.Layout(() =>
		{
			Scenes.Camera();
			music = Music(tracks);
			controleDeMenu menu = Menus.Menu("soundMenu", null, "Music", "Music", "SFX");
			foreach (string item in new[] { "Music", "SFX" })
			{
				GameObject bars = new GameObject("volumes");
				bars.transform.parent = menu.transform.Find(item);
				volumes v = bars.AddComponent<volumes>();
				v.music_v = item == "Music";
				v.audio_v = Scenes.SoundPrefab("somVolume", 0.3f);
				v.volumes_v = new Image[7];
				for (int i = 0; i < 7; i++) v.volumes_v[i] = Host.NewUIObject("bar" + i).AddComponent<Image>();
			}
		});
		Host.RunSeconds(0.3f);
		// The saved 0.5 comes back as 3/7: 3.5 bars become three of seven.
		Assert.Equal(3 / 7f, PlayerPrefs.GetFloat("volumeMusic"), 4);
		Assert.Equal("abertura", music.clip.name);
		Menus.Axis("HorizontalMenu", 1);
		Assert.Equal(4 / 7f, PlayerPrefs.GetFloat("volumeMusic"), 4);
		Assert.Equal(4 / 7f, music.volume, 4);
		// Down moves to SFX, and one step left takes it from 3/7 to 2/7, leaving bar 1 lit and bar
		// 2 off and playing a sample at that volume.
		Menus.Axis("VerticalMenu", -1);
		Host.RunSeconds(0.3f);
		Menus.Axis("HorizontalMenu", -1);
		Assert.Equal(2 / 7f, PlayerPrefs.GetFloat("volumeSFX"), 4);
		Image[] sfxBars = GameObject.Find("soundMenu").transform.Find("SFX/volumes").GetComponent<volumes>().volumes_v;
		Assert.True(sfxBars[1].enabled && !sfxBars[2].enabled);
		GameObject sample = GameObject.Find("somVolume(Clone)");
		Assert.Equal(2 / 7f, sample.GetComponent<AudioSource>().volume, 4);
		Assert.True(sample.GetComponent<AudioSource>().isPlaying);

		// The 0.3 s sample is gone, and about 1.1 s in, the 1 s opening clip has given way to one
		// of the tracks.
		Host.RunSeconds(0.5f);
		Assert.Null(GameObject.Find("somVolume(Clone)"));
		Assert.Contains(music.clip, tracks);
		Assert.True(music.isPlaying);
		NoErrors();
	}

	[Fact]
	public void JingleLowersTheMusicAndSoundObjectsKeepToTheSfxVolume()
	{
		PlayerPrefs.SetFloat("volumeMusic", 0.8f);
		PlayerPrefs.SetFloat("volumeSFX", 0.4f);
		AudioSource music = null;
		AudioSource[] wind = new AudioSource[2];
		Transform pulse = null;
		GameObject enemy = null;
		Host.Layout(() =>
		{
			Scenes.Camera();
			music = Music(Scenes.Clip("t0", 5f));
			GameObject tema = new GameObject("temaCurto");
			tema.tag = "temaCurto";
			tema.AddComponent<AudioSource>();
			temaCurto t = tema.AddComponent<temaCurto>();
			t.audio_v = new[] { Scenes.Clip("jingle", 0.5f) };
			t.musicaPrincipal_s = music;
			for (int i = 0; i < 2; i++)
			{
				GameObject w = new GameObject("vento");
				w.tag = "ambiente";
				wind[i] = w.AddComponent<AudioSource>();
				w.AddComponent<audioLimitOnStage>().audioS_v = wind[i];
				w.AddComponent<audioVolume>();
			}
			pulse = new GameObject("pulso").transform;
			wind[1].GetComponent<audioVolume>().scale = pulse;
			enemy = new GameObject("inimigo");
			enemy.transform.position = new Vector3(3, 4, 0);
			enemy.AddComponent<onDestroyAddAudio>().audio_v = Scenes.SoundPrefab("explosao", 0.3f);
			new GameObject("musicaBoss", typeof(AudioSource), typeof(getVolumeMusic));
		});
		// getVolumeMusic has set the boss music to the saved music level as soon as the layout is
		// built.
		Assert.Equal(0.8f, GameObject.Find("musicaBoss").GetComponent<AudioSource>().volume, 4);
		// Unfocused for 1.1 s, longer than the opening clip, the music isn't playing; a frame
		// after focus returns the source holds t0.
		Host.Focus(false);
		Host.RunSeconds(1.1f);
		Assert.False(music.isPlaying);
		Host.Focus(true);
		Host.RunFrames(1);
		Assert.Equal("t0", music.clip.name);

		// 0.4 s after action_f(0, 0.3f) the music is at 0.8 × 0.3 = 0.24, and it is back at 0.8
		// once the 0.5 s jingle is over.
		GameObject.FindWithTag("temaCurto").GetComponent<temaCurto>().action_f(0, 0.3f);
		Host.RunSeconds(0.4f);
		Assert.Equal(0.24f, music.volume, 4);
		Host.RunSeconds(0.3f);
		Assert.Equal(0.8f, music.volume, 4);

		// Of the two ambient sources only the first is unmuted, and its volume is the 0.4 SFX
		// level.
		Assert.False(wind[0].mute);
		Assert.True(wind[1].mute);
		Assert.Equal(0.4f, wind[0].volume, 4);
		// The second source has scale set, so its volume follows the pulse object's x scale
		// instead.
		pulse.localScale = new Vector3(0.1f, 1, 1);
		Host.RunFrames(1);
		Assert.Equal(0.1f, wind[1].volume, 4);
		// The explosion spawns where the enemy was, with z set to -10.
		Object.Destroy(enemy);
		Host.RunFrames(1);
		Assert.Equal(new Vector3(3, 4, -10), GameObject.Find("explosao(Clone)").transform.position);
		NoErrors();
	}

	[Fact]
	public void SkipSongStartsAnotherTrackThanTheOnePlaying()
	{
		AudioSource music = null;
		Host.Layout(() =>
		{
			Scenes.Camera();
			music = Music(Scenes.Clip("t0", 60f), Scenes.Clip("t1", 60f));
			musicPlayRandom m = music.GetComponent<musicPlayRandom>();
			// Without an opening clip only t0 and t1 can play, so each skip must swap between
			// them.
			m.fistAudio_v = null;
			m.numMusicStart_v = 0;
			controleDeMenu menu = Menus.Menu("pauseMenu", null, "SkipSong", "SkipSong");
			Menus.Tag(menu, "mainMenuItem");
		});
		Host.RunSeconds(0.3f);
		for (int i = 0; i < 4; i++)
		{
			string playing = music.clip.name;
			Host.TapButton("Select");
			Host.RunFrames(2);
			Assert.NotEqual(playing, music.clip.name);
		}
		NoErrors();
	}
}

/// <summary>Menu panels of the options scenes, laid out as their inspectors hold them.</summary>
static class Menus
{
	// A controleDeMenu panel whose items are children tagged "menuItem", each below the one before.
	public static controleDeMenu Menu(string name, Transform parent, string first, params string[] items)
	{
		// All three menu sounds share one somMenu prefab.
		GameObject panel = Host.NewUIObject(name);
		panel.transform.parent = parent;
		controleDeMenu menu = panel.AddComponent<controleDeMenu>();
		menu.selecaoPadrao_v = first;
		menu.itens_v = new GameObject[0];
		menu.activeOnClick_v = new GameObject[0];
		menu.spriteItem_v = new Image[0];
		menu.changeColorImageOnclick_v = new Image[0];
		menu.audioSelect_v = menu.audioConfirm_v = menu.audioCancel_v = Scenes.SoundPrefab("somMenu", 0.2f);
		// Chains the items: each one's up is the previous name and its down the next, with "" at
		// both ends; for Music, SFX, Music gets up "" and down SFX.
		for (int i = 0; i < items.Length; i++) Item(panel.transform, items[i], i > 0 ? items[i - 1] : "", i + 1 < items.Length ? items[i + 1] : "");
		return menu;
	}

	public static itemControle Item(Transform menu, string name, string up, string down, params string[] tags)
	{
		GameObject g = Host.NewUIObject(name);
		g.tag = "menuItem";
		g.transform.parent = menu;
		Host.NewUIObject("select").AddComponent<Image>().transform.parent = g.transform;
		itemControle item = g.AddComponent<itemControle>();
		item.cima_v = up; item.baixo_v = down; item.esquerda_v = item.direita_v = "";
		item.Icima_v = item.Ibaixo_v = item.Iesquerda_v = item.Idireita_v = new string[0];
		item.activeOnClick_v = item.innactiveOnClick_v = new GameObject[0];
		// Menu passes no tags, so its items have none until Tag adds them.
		if (tags.Length > 0) g.AddComponent<tags>().tags_v = tags;
		return item;
	}

	// Every item of the menu carries the tags component with this tag.
	public static void Tag(controleDeMenu menu, string tag)
	{
		// Goes over the panel's direct children, which for a panel from Menu are its items.
		foreach (Transform item in menu.transform) item.gameObject.AddComponent<tags>().tags_v = new[] { tag };
	}

	public static cancelMenu Cancel(GameObject on, params GameObject[] close)
	{
		// Makes a cancelMenu that turns off the given objects, with its sound set and every other
		// list empty.
		cancelMenu c = on.AddComponent<cancelMenu>();
		c.audio_v = Scenes.SoundPrefab("somCancel", 0.2f);
		c.objInative_v = close;
		c.objActive_v = new GameObject[0];
		c.scrActive_v = c.scrInactive_v = new MonoBehaviour[0];
		c.playAnimation_v = new Animation[0];
		c.animationName_v = new string[0];
		return c;
	}

	// The menu stick pushed for one frame.
	public static void Axis(string axis, float value)
	{
		Host.SetAxis(axis, value);
		Host.RunFrames(1);
		Host.SetAxis(axis, 0);
	}
}
