using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class J16ShopTest : EngineTest
{
	static void Move(float x) { Host.SetAxis("HorizontalMenu", x); Host.RunFrames(1); Host.SetAxis("HorizontalMenu", 0); Host.RunFrames(15); }
	static void Select() { Host.TapButton("Select"); Host.RunFrames(15); }

	[Fact]
	public void BuyingASkillTakesItsPriceAndTheCancelKeyClosesTheShop()
	{
		PlayerPrefs.SetInt("mp", 5);
		GamePlayScene.Load(new[] { 10 }, new[] { 0 }, new[] { new int[0] });
		mainGamePlay main = GamePlayScene.Main;
		Host.RunFrames(2);
		main.showUpdateSkills_f(0);   // as the Menu key (playerControll) does
		Host.RunFrames(15);
		Assert.Equal(0f, Time.timeScale);
		Select();
		Assert.True(GamePlayScene.Proposal.activeSelf);
		Assert.Equal("2", GamePlayScene.Proposal.transform.Find("txtPreco").GetComponent<Text>().text);
		Move(1);
		Select();
		Assert.False(GamePlayScene.Proposal.activeSelf);
		Assert.Equal(3, main.getMp_f());
		Assert.Equal(1, GamePlayScene.Data.getAttackEnableNum_f());
		Assert.True(GameObject.Find("+Attack").GetComponent<checkItemPosse>().getItemComprado_f());
		Assert.Equal(4, GameObject.FindWithTag("Player").GetComponent<playerControll>().maxAttacks_v);
		Assert.False(GameObject.Find("++Attack").GetComponent<itemControle>().inativo_v);

		// ++Attack costs 4: the Upgrade button stays dark and cannot be chosen.
		Move(1);
		Select();
		Assert.True(GamePlayScene.Proposal.transform.Find("Upgrade/dark").gameObject.activeSelf);
		Move(1);
		Select();
		Assert.False(GamePlayScene.Proposal.activeSelf);
		Assert.Equal(3, main.getMp_f());
		Assert.Equal(1, GamePlayScene.Data.getAttackEnableNum_f());

		Host.Tap(KeyCode.Escape);
		Host.RunFrames(1);
		Assert.False(GamePlayScene.Shop.activeSelf);
		Assert.Equal(1f, Time.timeScale);
		NoErrors();
	}
}
