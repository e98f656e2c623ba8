/*
 * Scene loads gameplay at difficulty 0 and, through Load's callback, adds the instruction screen,
 * a disabled playerControll and gameplayInstr with seven inactive steps. Steps 0 and 1 carry
 * addInstr, which instantiates content into its own window. The first test follows the steps
 * started by instrGamePlay_f, setMp_f and the wave's mp counter, with Attack moving on a step. The
 * second checks that hard-core mode and a saved tutorial value hold the tutorial back, and that
 * the dash hint follows setSingleButtonDash_f.
 */
using UnityEngine;
using Xunit;

public class J23TutorialTest : EngineTest
{
	gameplayInstr tutorial;
	/// <summary>
	/// The same array is given to tutorial.instr_v before it is filled, so the tutorial sees the
	/// step objects created in the loop.
	/// </summary>
	GameObject[] steps = new GameObject[7];
	Transform window, dashWindow;
	GameObject control;

	// The gameplay scene with its instruction screen and the tutorial's seven steps (inactive until shown).
	void Scene()
	{
		PlayScene.Load("gamePlay", 0, 8, 1, () =>
		{
			mainGamePlay main = PlayScene.main;
			instrucoes screen = main.instrucoes_v.gameObject.AddComponent<instrucoes>();
			screen.main_s = main; screen.mainData_s = PlayScene.data;
			control = new GameObject("playerControll"); control.SetActive(false);
			// The controller starts disabled; dismissing the instruction screen must enable it.
			screen.PC_s = control.AddComponent<playerControll>(); screen.PC_s.enabled = false;
			GameObject g = main.instrGamePlay_v = new GameObject("instrGamePlay");
			tutorial = g.AddComponent<gameplayInstr>();
			tutorial.inputManager_s = main.inputManager_s; tutorial.eu_v = g; tutorial.instr_v = steps;
			for (int i = 0; i < 7; i++) (steps[i] = new GameObject("instr" + i)).transform.parent = g.transform;
			window = new GameObject("janela").transform;
			addInstr add = steps[0].AddComponent<addInstr>();
			add.parent_v = window; add.obj = Host.MakePrefab(new GameObject("conteudo"));
			GameObject dash = new GameObject("conteudoAvisoDash"); dash.transform.parent = steps[1].transform;
			add = dash.AddComponent<addInstr>();
			add.parent_v = dashWindow = new GameObject("janelaDash").transform; add.obj = Host.MakePrefab(new GameObject("avisoDash"));
			g.SetActive(false);
		});
		Host.RunFrames(2);
	}

	/// <summary>
	/// Waits 1.1 s before tapping, since a tap right after a step appears leaves that step shown.
	/// </summary>
	void Attack() { Host.RunSeconds(1.1f); Host.Tap(KeyCode.Z); Host.RunFrames(3); }
	void AssertStep(int shown) { Assert.True(tutorial.gameObject.activeSelf); Assert.True(steps[shown].activeSelf); Assert.Equal(0f, Time.timeScale); }

	[Fact]
	public void FirstPlayShowsTheStepsPausedAndAttackResumesAtThePracticeSteps()
	{
		Scene();
		SpriteRenderer screen = PlayScene.main.instrucoes_v;
		Assert.True(screen.enabled);
		Host.Tap(KeyCode.Z);
		Host.RunFrames(2);
		Assert.False(screen.enabled);
		Host.RunSeconds(1.1f);
		Assert.True(control.GetComponent<playerControll>().enabled);
		Assert.Null(GameObject.Find("instrucoes"));

		PlayScene.main.instrGamePlay_f(0);
		Host.RunFrames(2);
		AssertStep(0);
		Assert.Equal(window, GameObject.Find("conteudo(Clone)").transform.parent);
		// This immediate tap does not advance step 0.
		Host.Tap(KeyCode.Z); Host.RunFrames(3);
		AssertStep(0);
		Attack();
		AssertStep(1);
		Attack();
		Assert.False(tutorial.gameObject.activeSelf);
		Assert.Equal(1f, Time.timeScale);
		Assert.False(window.gameObject.activeSelf);

		// Reaching 4 mp opens step 2; two attacks lead to step 4 and a third closes it.
		PlayScene.main.setMp_f(4, false);
		AssertStep(2);
		Attack(); Attack();
		AssertStep(4);
		Attack();
		Assert.False(tutorial.gameObject.activeSelf);
		Assert.Equal(1f, Time.timeScale);

		// 11 passes the wave maximum of 10 set in PlayScene and opens step 5.
		PlayScene.main.getWaveC_f(0).addMaxMpCounter_f(11);
		AssertStep(5);
		Attack(); Attack();
		Assert.False(tutorial.gameObject.activeSelf);
		Assert.Equal(1f, Time.timeScale);
		// Finishing the tutorial saves it as 2.
		Assert.Equal(2, PlayerPrefs.GetInt("tutorial"));
		NoErrors();
	}

	[Fact]
	public void HardCoreSkipsTheTutorialTheMpHintComesOnceAndTheDashHintFollowsItsSetting()
	{
		mainData.setHardCoreMode_f(true);
		Scene();
		PlayScene.main.instrGamePlay_f(0);
		Host.RunFrames(1);
		Assert.False(tutorial.gameObject.activeSelf);
		mainData.setHardCoreMode_f(false);
		// With the tutorial saved as 1, the mp hint stays hidden.
		PlayerPrefs.SetInt("tutorial", 1);
		PlayScene.main.setMp_f(4, false);
		Assert.False(tutorial.gameObject.activeSelf);

		mainData.setSingleButtonDash_f(1);
		PlayScene.main.instrGamePlay_f(1);
		Host.RunFrames(2);
		Assert.True(steps[1].activeSelf);
		Assert.False(dashWindow.gameObject.activeSelf);
		mainData.setSingleButtonDash_f(0);
		Host.RunFrames(1);
		Assert.True(dashWindow.gameObject.activeSelf);
		NoErrors();
	}
}
