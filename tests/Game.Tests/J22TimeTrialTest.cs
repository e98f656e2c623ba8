/*
 * DifficultyMenu builds the menu's difficulty panel: five items linked up and down in a chain,
 * with easyConditionNoOthermode and resetTimeTrialHardCore wired to the last two items' point
 * images and colours. Move and Select drive it through the VerticalMenu axis and the Select
 * button. The first test picks time trial and normal difficulty, then loads gameplay in mode 2 and
 * follows the countdown to game over. The second checks that easy greys out and clears both modes,
 * that showing the panel again resets them, and that a hard-core death wipes the saved wave and
 * mp.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class J22TimeTrialTest : EngineTest
{
	controleDeMenu menu;
	easyConditionNoOthermode easy;

	/// <summary>
	/// Both temporary mode flags are static, so they are cleared for the next test.
	/// </summary>
	public override void Dispose() { mainData.setTimeTrialModeTemp_f(false); mainData.setHardCoreModeTemp_f(false); base.Dispose(); }

	// The difficulty panel of the menu: easy, normal, hard and the two mode toggles below them.
	void DifficultyMenu()
	{
		string[] names = { "easy", "normal", "hard", "HardCore", "TimeTrial" };
		Host.LoadScene("menu");
		Host.Layout(() =>
		{
			Scenes.Camera();
			Scenes.Canvas();
			mainData data = Scenes.Data().GetComponent<mainData>();
			GameObject panel = Host.NewUIObject("difficulty");
			menu = panel.AddComponent<controleDeMenu>();
			menu.mainData_s = data; menu.inputManager_s = data.GetComponent<inputManager>();
			menu.selecaoPadrao_v = "normal"; menu.cenaModeChoise_v = "gamePlay"; menu.itens_v = new GameObject[0];
			menu.fade_v = Scenes.FadePrefab();
			menu.audioConfirm_v = menu.audioSelect_v = menu.audioCancel_v = Scenes.SoundPrefab("confirm", 0.2f);
			easy = panel.AddComponent<easyConditionNoOthermode>();
			easy.imgColor_v = new Image[6]; easy.textColor_v = new Text[2]; easy.ic_s = new itemControle[2];
			easy.inativeColor_v = Color.gray; easy.defaultColor_v = Color.white;
			resetTimeTrialHardCore reset = panel.AddComponent<resetTimeTrialHardCore>();
			for (int i = 0; i < names.Length; i++)
			{
				GameObject item = Host.NewUIObject(names[i]); item.tag = "menuItem";
				item.transform.parent = panel.transform;
				itemControle ic = item.AddComponent<itemControle>();
				// Each item points to its neighbours by name; easy has nothing above and TimeTrial
				// nothing below.
				ic.cima_v = i > 0 ? names[i - 1] : ""; ic.baixo_v = i < names.Length - 1 ? names[i + 1] : "";
				ic.Icima_v = ic.Ibaixo_v = ic.Iesquerda_v = ic.Idireita_v = new string[0];
				item.AddComponent<tags>().tags_v = new[] { "mainMenuItem" };
				Image select = Host.NewUIObject("select").AddComponent<Image>();
				select.transform.parent = item.transform;
				if (i == 0) easy.img = select;
				// Only HardCore (i = 3) and TimeTrial (i = 4) get a point image and colour
				// entries.
				if (i < 3) continue;
				Image point = Host.NewUIObject("point").AddComponent<Image>();
				point.transform.parent = item.transform;
				easy.ic_s[i - 3] = ic;
				// Slots 3i-9 to 3i-7 give HardCore slots 0 to 2 and TimeTrial slots 3 to 5; ic_s
				// and textColor_v use i-3, so 0 and 1.
				easy.imgColor_v[3 * i - 9] = item.AddComponent<Image>();
				easy.imgColor_v[3 * i - 8] = select;
				easy.imgColor_v[3 * i - 7] = point;
				easy.textColor_v[i - 3] = Host.NewUIObject("txt").AddComponent<Text>();
				if (i == 3) reset.hardCorePoint_v = point; else reset.timeTrialPoint_v = point;
			}
		});
		Host.RunSeconds(0.3f);
	}

	/// <summary>
	/// A positive down sets the axis negative for one frame, releases it, then waits 0.3 s before
	/// the next input.
	/// </summary>
	void Move(float down) { Host.SetAxis("VerticalMenu", -down); Host.RunFrames(1); Host.SetAxis("VerticalMenu", 0); Host.RunSeconds(0.3f); }
	void Select() { Host.TapButton("Select"); Host.RunFrames(2); }
	Image Point(string item) { return menu.transform.Find(item + "/point").GetComponent<Image>(); }

	[Fact]
	public void TimeTrialChosenInTheMenuCountsDownEachWaveAndZeroIsGameOver()
	{
		DifficultyMenu();
		// From the default normal, three steps down pass hard and HardCore to TimeTrial.
		Move(1); Move(1); Move(1);
		Assert.Equal("TimeTrial", menu.itemSelected_v);
		Select();
		Assert.True(Point("TimeTrial").enabled);
		// Three steps up return to normal, where Select starts difficulty 1 with time trial on.
		Move(-1); Move(-1); Move(-1);
		Select();
		Assert.True(mainData.getTimeTrialMode_f());
		Assert.False(mainData.getHardCoreMode_f());
		Assert.Equal(1, mainData.getDifficulty_f());

		PlayScene.Load("gamePlay", 1, 8, 2);
		Object.Destroy(GameObject.Find("fadeStart"));
		Assert.True(PlayScene.timeTrial.gameObject.activeSelf);
		Assert.Equal(-40f, PlayScene.waveBar.localPosition.y);
		Host.RunSeconds(5.5f);
		Text txt = PlayScene.timeTrial.txt_v;
		Assert.Equal("1:00", txt.text);
		Host.RunSeconds(1);
		Assert.Equal("0:59", txt.text);
		// The clock shows 0:00 here, but game over only comes within the next 3 s.
		Host.RunSeconds(59);
		Assert.Equal("0:00", txt.text);
		Assert.False(PlayScene.gameOver.activeSelf);
		Host.RunSeconds(3);
		Assert.True(PlayScene.gameOver.activeSelf);
		Assert.Equal(0f, Time.timeScale);
		NoErrors();
	}

	[Fact]
	public void EasyGreysAndClearsBothModesThePanelResetsThemAndHardCoreGameOverWipesTheSave()
	{
		mainData.setHardCoreMode_f(true);
		DifficultyMenu();
		// Two steps down from normal reach HardCore.
		Move(1); Move(1);
		Select();
		Assert.True(mainData.getHardCoreModeTemp_f());
		// Three steps up reach easy, which greys both modes and turns hard core off.
		Move(-1); Move(-1); Move(-1);
		Assert.Equal("easy", menu.itemSelected_v);
		Assert.True(easy.ic_s[0].inativo_v && easy.ic_s[1].inativo_v);
		Assert.False(Point("HardCore").enabled);
		Assert.Equal(Color.gray, easy.imgColor_v[0].color);
		Assert.False(mainData.getHardCoreModeTemp_f());
		// One step down to normal makes both modes selectable again and restores the white colour.
		Move(1);
		Assert.False(easy.ic_s[0].inativo_v);
		Assert.Equal(Color.white, easy.imgColor_v[3].color);

		mainData.setTimeTrialModeTemp_f(true); Point("TimeTrial").enabled = true;
		menu.gameObject.SetActive(false);
		// Turning the panel off and on again makes resetTimeTrialHardCore clear the time-trial
		// flag and hide its point.
		menu.gameObject.SetActive(true);
		Assert.False(mainData.getTimeTrialModeTemp_f());
		Assert.False(Point("TimeTrial").enabled);
		Host.RunSeconds(0.3f);
		Move(-1);
		Select();
		Assert.Equal(0, mainData.getDifficulty_f());
		Assert.False(mainData.getHardCoreMode_f());

		// a hard-core death wipes the save and keeps the mode
		mainData.setHardCoreMode_f(true);
		// Saved progress that a hard-core game over must set to 0.
		PlayerPrefs.SetInt("wave", 5); PlayerPrefs.SetInt("mp", 300);
		PlayScene.Load("gamePlay", 2, 8);
		Host.RunFrames(2);
		PlayScene.main.gameOver_f();
		Assert.Equal(0, PlayerPrefs.GetInt("wave"));
		Assert.Equal(0, PlayerPrefs.GetInt("mp"));
		Assert.True(mainData.getHardCoreMode_f());
		NoErrors();
	}
}
