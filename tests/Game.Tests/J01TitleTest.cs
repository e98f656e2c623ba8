/*
 * Runs the splash scene and checks PlayerPrefs and the loaded scene. A first launch saves default
 * volumes, language, bindings and graphics level and hides the cursor, and a tap of the keyboard_0
 * key plays a sound, fades an image in and loads the menu. A later launch keeps the saved
 * settings.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class J01TitleTest : EngineTest
{
	[Fact]
	public void FirstLaunchSavesDefaultsAndAttackFadesIntoMenu()
	{
		Host.LoadScene("splashScreen");
		Host.RunFrames(2);
		Assert.Equal(0.5f, PlayerPrefs.GetFloat("volumeMusic"));
		Assert.Equal(0.5f, PlayerPrefs.GetFloat("volumeSFX"));
		Assert.Equal("English", PlayerPrefs.GetString("idioma"));
		Assert.Equal("Z", PlayerPrefs.GetString("keyboard_0"));
		Assert.Equal("Joystick1Button2", PlayerPrefs.GetString("joypad_0"));
		Assert.Equal(3, PlayerPrefs.GetInt("graphiclevel"));
		Assert.False(Screen.showCursor);

		Host.Tap(KeyCode.Z);
		Host.RunFrames(1);
		Assert.True(GameObject.Find("somStart(Clone)").GetComponent<AudioSource>().isPlaying);
		Image fade = GameObject.Find("Canvas").transform.Find("fade(Clone)").GetComponent<Image>();
		// At 0.9 s after the tap the fade is fully opaque but the scene is unchanged; the menu
		// comes within the next 0.1 s.
		Host.RunSeconds(0.9f);
		Assert.Equal("splashScreen", Application.loadedLevelName);
		Assert.Equal(1f, fade.color.a, 3);
		Host.RunSeconds(0.1f);
		Assert.Equal("menu", Application.loadedLevelName);
		NoErrors();
	}

	[Fact]
	public void LaterLaunchKeepsSavedSettingsAndBindings()
	{
		PlayerPrefs.SetInt("primeiroSplash", 1);
		PlayerPrefs.SetInt("saveCread", 1);
		PlayerPrefs.SetFloat("volumeMusic", 0.2f);
		for (int i = 0; i < 8; i++) { PlayerPrefs.SetString("keyboard_" + i, i == 0 ? "X" : "F" + (i + 1)); PlayerPrefs.SetString("joypad_" + i, "Joystick1Button9"); }
		Host.LoadScene("splashScreen");
		Host.RunFrames(2);
		Assert.Equal(0.2f, PlayerPrefs.GetFloat("volumeMusic"));
		Host.Tap(KeyCode.Z);
		// keyboard_0 now holds X, so Z leaves the splash in place for 1.2 s.
		Host.RunSeconds(1.2f);
		Assert.Equal("splashScreen", Application.loadedLevelName);
		Host.Tap(KeyCode.X);
		Host.RunSeconds(1.2f);
		Assert.Equal("menu", Application.loadedLevelName);
		NoErrors();
	}
}
