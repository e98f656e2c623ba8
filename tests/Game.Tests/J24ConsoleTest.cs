/*
 * Scene loads gameplay at difficulty 0 and adds the chat console with the command list, linked to
 * main, data, player and countTime. It also adds a Text under countWave and an admController with
 * f9 and f10 as its key codes. Send opens the console with Return, types the text and sends it
 * with Return. The tests check listing and clearing, a single command, the admin keys, End
 * switching between menu and devmenu, and each command's effect; Dispose restores the admin flags
 * and the fps display.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class J24ConsoleTest : EngineTest
{
	/// <summary>
	/// The command listing prints each of these followed by a space and a newline.
	/// </summary>
	static readonly string[] Commands = { "mute", "unmute", "restart", "quit", "showhud", "hidehud", "gold", "power", "delete", "gameover",
		"nogameover", "save", "maxskill", "random", "hamer", "missel", "drill", "tornado", "asteroid", "crommo", "god", "menu", "fps", "super", "countwave" };
	chat console;
	Text countText;

	public override void Dispose() { adm.setEnableGameOver_f(true); adm.setEnableCountWave_f(false); mainGamePlay.showFps = false; base.Dispose(); }

	// The gameplay scene with the developer console and the admin keys.
	void Scene()
	{
		PlayScene.Load("gamePlay", 0, 8, 1, () =>
		{
			console = new GameObject("chat").AddComponent<chat>();
			console.txt = Host.NewUIObject("chatText").AddComponent<Text>();
			console.comandosAdm = Commands;
			console.main_s = PlayScene.main; console.mainData_s = PlayScene.data;
			console.player_s = GameObject.Find("player").GetComponent<player>();
			console.countTime_s = GameObject.Find("countWave").GetComponent<countTime>();
			countText = Host.NewUIObject("Text").AddComponent<Text>();
			// The countwave command must enable this text under countWave.
			countText.transform.parent = console.countTime_s.transform;
			admController keys = new GameObject("adm").AddComponent<admController>();
			keys.gameOverEnableCode = "f9"; keys.deleteEnableCode = "f10"; keys.mainData_s = PlayScene.data;
		});
		Host.RunFrames(2);
	}

	// Return opens the console, the text is typed and Return sends it.
	void Send(string text) { Host.Tap(KeyCode.Return); Host.RunFrames(1); Host.Type(text); Host.Tap(KeyCode.Return); Host.RunFrames(1); }

	[Fact]
	public void ReturnOpensTheConsoleCommandsActAndAdminKeysToggleGameOverWipeTheSaveAndSwitchMenus()
	{
		Scene();
		// Typing with the console closed does nothing: mp stays 0.
		Host.Type("gold"); Host.RunFrames(1);
		Assert.Equal(0, PlayScene.main.getMp_f());
		Send("command");
		foreach (string c in Commands) Assert.Contains(c + " \n", console.txt.text);
		Host.Tap(KeyCode.Return); Host.RunFrames(1);
		// This time the text is sent with the Enviar button instead of Return.
		Host.Type("gold"); Host.Click("Enviar"); Host.RunFrames(1);
		// gold gives 500 mp, the console echoes the command and clears itself within 5.1 s.
		Assert.Equal(500, PlayScene.main.getMp_f());
		Assert.StartsWith("' gold '", console.txt.text);
		Host.RunSeconds(5.1f);
		Assert.Equal("", console.txt.text);

		Host.Tap("f9"); Host.RunFrames(1);
		Assert.False(adm.getEnableGameOver_f());
		// f9 toggles game over off and then on again.
		Host.Tap("f9"); Host.RunFrames(1);
		Assert.True(adm.getEnableGameOver_f());
		PlayerPrefs.SetInt("wave", 7);
		Host.Tap("f10"); Host.RunFrames(1);
		Assert.Equal(0, PlayerPrefs.GetInt("wave"));
		// f10 wipes the saved wave and destroys main; Unity's == reports a destroyed object as
		// null.
		Assert.True(PlayScene.main == null);

		// Each scene loaded from now on gets a devMenu, whose End key switches between menu and
		// devmenu.
		Host.SceneLayout = s => new GameObject("devMenu").AddComponent<devMenu>();
		Host.LoadScene("menu");
		Host.Tap(KeyCode.End); Host.RunFrames(2);
		Assert.Equal("devmenu", Application.loadedLevelName);
		Host.Tap(KeyCode.End); Host.RunFrames(2);
		Assert.Equal("menu", Application.loadedLevelName);
		NoErrors();
	}

	[Fact]
	public void EachCommandDoesItsActionAndAnUnknownOneShowsTheHint()
	{
		Scene();
		mainGamePlay main = PlayScene.main;
		Send("mute");
		Assert.True(main.music_v.mute);
		Send("unmute");
		Assert.False(main.music_v.mute);
		Send("showhud");
		Assert.False(main.blockGUI_v);
		Send("hidehud");
		Assert.True(main.blockGUI_v);
		Send("gameover");
		Assert.True(adm.getEnableGameOver_f());
		Send("nogameover");
		Assert.False(adm.getEnableGameOver_f());
		Send("fps");
		Assert.True(mainGamePlay.showFps);
		Send("countwave");
		Assert.True(adm.getEnableCountWave_f() && countText.enabled);
		Send("power");
		Assert.True(main.getHyperAttackLoaded_f());
		Send("gold"); Send("save");
		Assert.Equal(500, PlayerPrefs.GetInt("mp"));
		// A blank line is sent first; then the unknown command fly leaves only the hint text.
		Send("  ");
		Send("fly");
		Assert.Equal("Digite: ' command ' para ver comandos válidos", console.txt.text);
		Send("restart");
		// restart reloads level index 2, which ends the scene, so Scene builds it again before
		// each later command.
		Assert.Equal(2, Application.loadedLevel);
		Scene();
		Send("menu");
		Assert.Equal("menu", Application.loadedLevelName);
		Scene();
		Send("quit");
		Assert.True(Host.QuitRequested);
		NoErrors();
	}
}
