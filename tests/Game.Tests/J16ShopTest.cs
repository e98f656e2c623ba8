/*
 * Drives the skills shop with menu axes and the Select button, each followed by 15 frames. Tests
 * open the shop with showUpdateSkills_f(0) and buy +Attack. They check that the unaffordable
 * ++Attack keeps its Upgrade dark and spends nothing, and that the cancel key closes the shop and
 * restores time. They also buy the three resistance tiers and check that a saved purchase loads as
 * bought, with its link lit and its icon on.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class J16ShopTest : EngineTest
{
	public override void Dispose() { GamePlayScene.Restore(); base.Dispose(); }
	/// <summary>
	/// The axis is zeroed after one frame so a single step registers. Then 15 frames pass before
	/// the next input.
	/// </summary>
	static void Move(float x, string axis = "HorizontalMenu") { Host.SetAxis(axis, x); Host.RunFrames(1); Host.SetAxis(axis, 0); Host.RunFrames(15); }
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
		// ++Attack stays inactive until +Attack is owned.
		Assert.True(GameObject.Find("++Attack").GetComponent<itemControle>().inativo_v);
		Select();
		Assert.True(GamePlayScene.Proposal.activeSelf);
		Assert.Equal("2", GamePlayScene.Proposal.transform.Find("txtPreco").GetComponent<Text>().text);
		Move(1);
		// Moving right, then Select, confirms the purchase. 5 - 2 leaves 3 MP, maxAttacks_v
		// becomes 4 and ++Attack unlocks.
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
		// Selecting on the other side only closes the proposal. MP and attack count are unchanged.
		Select();
		Assert.False(GamePlayScene.Proposal.activeSelf);
		Assert.Equal(3, main.getMp_f());
		Assert.Equal(1, GamePlayScene.Data.getAttackEnableNum_f());

		Host.Tap(KeyCode.Escape);
		Host.RunFrames(1);
		Assert.False(GamePlayScene.Shop.activeSelf);
		// Closing the shop sets time back to normal speed.
		Assert.Equal(1f, Time.timeScale);
		NoErrors();
	}

	[Fact]
	public void ASavedSkillShowsItsItemBoughtItsLinkLitAndItsIcon()
	{
		// A saved "attack" value of 1 stands for a purchase made in an earlier session.
		PlayerPrefs.SetInt("attack", 1);
		GamePlayScene.Load(new[] { 10 }, new[] { 0 }, new[] { new int[0] });
		Host.RunFrames(2);
		GamePlayScene.Main.showUpdateSkills_f(0);
		Host.RunFrames(2);
		Assert.False(GameObject.Find("++Attack").GetComponent<itemControle>().inativo_v);
		GameObject attack = GameObject.Find("+Attack");
		Assert.True(attack.GetComponent<checkItemPosse>().getItemComprado_f());
		Assert.False(attack.transform.Find("txtPreco").gameObject.activeSelf);
		Assert.Equal("comprado", attack.transform.Find("sprite").GetComponent<Image>().sprite.name);
		Assert.Equal("on", GameObject.Find("link").GetComponent<Image>().sprite.name);
		Assert.True(GameObject.Find("attackIcon1").GetComponent<Image>().enabled);
		// With one attack upgrade, only the first icon is enabled.
		Assert.False(GameObject.Find("attackIcon2").GetComponent<Image>().enabled);
		NoErrors();
	}

	[Fact]
	public void ResistanceIsBoughtInThreeTiersThroughItsOwnProposal()
	{
		PlayerPrefs.SetInt("mp", 20);
		GamePlayScene.Load(new[] { 10 }, new[] { 0 }, new[] { new int[0] });
		Host.RunFrames(2);
		GamePlayScene.Main.showUpdateSkills_f(0);
		Host.RunFrames(15);
		// One step down the vertical axis reaches +Resistance.
		Move(-1, "VerticalMenu");
		Transform item = GameObject.Find("+Resistance").transform;
		for (int tier = 1; tier <= 3; tier++)
		{
			Select();
			GameObject proposal = GameObject.Find("propostaCompra2");
			// Price is 2 × tier: 2, 4, 6. A resistIcon shows from tier 2 on. Tier 2 checks index 0
			// and tier 3 checks index 1; tier 1 checks index 0 hidden.
			Assert.Equal((2 * tier).ToString(), proposal.transform.Find("txtPreco").GetComponent<Text>().text);
			Assert.Equal(tier > 1, proposal.transform.Find("resistIcon" + (tier - 2 < 0 ? 0 : tier - 2)).gameObject.activeSelf);
			Move(1);
			Select();
			Assert.Equal(tier, mainData.getResistenciaNum_f());
			Assert.True(item.Find("pt" + tier + "/gr").GetComponent<Image>().enabled);
			// Twenty frames let the proposal close before the next tier.
			Host.RunFrames(20);
			Assert.False(proposal.activeSelf);
		}
		// 20 - 2 - 4 - 6 = 8 MP left.
		Assert.Equal(20 - 2 - 4 - 6, GamePlayScene.Main.getMp_f());
		Assert.True(item.GetComponent<checkItemPosse>().getItemComprado_f());
		// After all three tiers the heartPluss2 object is shown.
		Assert.True(GameObject.Find("heartPluss2").activeSelf);
		NoErrors();
	}
}
