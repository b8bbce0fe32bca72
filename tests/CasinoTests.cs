/*
 * Drives the 100-coin casino draw of SC_CasinoSystem and checks what a draw takes, grants and
 * reveals, and which shop it opens. The drawn item is read from TXT_GiftName and located by index
 * in the hero or ball name list. A hero index is checked in the hero purchase dictionary,
 * otherwise the ball index in the ball one, each keyed by the index as a string.
 */
using System.Linq;
using Soomla.Store;
using UnityEngine;
using Xunit;

public class CasinoTests : SceneTest
{
	SC_CasinoSystem Casino { get { return Scene.Find<SC_CasinoSystem>(); } }
	SC_BallShop Balls { get { return Scene.Find<SC_BallShop>(); } }

	[Fact]
	public void DrawTakes100CoinsGrantsTheItemRevealsItAndOpensItsStore()
	{
		Build();
		SC_Manager.i_Coins = 150;
		SC_UIManager.ShowCasinoSystem(true);
		Assert.True(Casino.BuyButton.activeSelf);
		Casino.BuyRandomCharBall();
		Assert.Equal(50, SC_Manager.i_Coins);
		// Both lists are searched. The test relies on the name being in exactly one of them, with
		// -1 from the other.
		int i_Hero = Scene.Find<SC_ShopSelection>().Li_HeroNames.IndexOf(Casino.TXT_GiftName.text);
		int i_Ball = Balls.Li_BallNames.IndexOf(Casino.TXT_GiftName.text);
		Assert.True(i_Hero >= 0 ? SC_Manager.Dic_PlayerID_Purchased[i_Hero.ToString()] : SC_Manager.Dic_BallID_Purchased[i_Ball.ToString()]);
		// The New label is expected off exactly when the drawn item is at index 0 of its list,
		// since -1 never equals 0. For example, i_Hero 4 and i_Ball -1 expect it on.
		Assert.Equal(i_Hero != 0 && i_Ball != 0, Casino.GA_NewText.activeSelf);
		// The reveal is timed: the hero image is still hidden at 3.5 s, then shown by 4.2 s with
		// the animator object switched off.
		Engine.Run(3.5f);
		Assert.False(Casino.GA_ButterHero.activeSelf);
		Engine.Run(0.7f);
		Assert.True(Casino.GA_ButterHero.activeSelf);
		Assert.False(Casino.CasinoAnimator.gameObject.activeSelf);
		Assert.Equal(i_Hero >= 0 ? "Hero" + i_Hero : i_Ball + "Ball", Casino.Img_RendHero.sprite.name);
		Casino.GoToShop();
		Assert.False(Casino.gameObject.activeSelf);
		Assert.Equal(i_Hero >= 0, Scene.Find<SC_ShopSelection>().gameObject.activeSelf);
		Assert.Equal(i_Ball >= 0, Balls.gameObject.activeSelf);
	}

	[Fact]
	public void Below100CoinsTheButtonIsGreyedAndADrawTakesNothing()
	{
		Build();
		SC_Manager.i_Coins = 50;
		SC_UIManager.ShowCasinoSystem(true);
		Assert.True(Casino.BuyButtonGrey.activeSelf);
		Assert.False(Casino.BuyButton.activeSelf);
		Casino.BuyRandomCharBall();
		Assert.Equal(50, SC_Manager.i_Coins);
		// With no draw made, the gift name is still null.
		Assert.Null(Casino.TXT_GiftName.text);
	}

	[Fact]
	public void TheNewLabelIsOffForAnItemAlreadyOwned()
	{
		Build();
		foreach (string s_ID in SC_Manager.Dic_PlayerID_Purchased.Keys.ToList()) SC_Manager.Dic_PlayerID_Purchased[s_ID] = true;
		foreach (string s_ID in SC_Manager.Dic_BallID_Purchased.Keys.ToList()) SC_Manager.Dic_BallID_Purchased[s_ID] = true;
		SC_Manager.i_Coins = 100;
		Casino.BuyRandomCharBall();
		Assert.False(Casino.GA_NewText.activeSelf);
	}

	[Fact]
	public void ABallDrawMakesItTheBallInUse()
	{
		Build();
		int i_Ball = -1;
		// Draws are random, so up to 50 paid draws are tried until a ball comes up. If none does,
		// i_Ball stays -1 and the test fails.
		for (int i = 0; i < 50 && i_Ball < 0; i++)
		{
			SC_Manager.i_Coins = 100;
			Casino.BuyRandomCharBall();
			i_Ball = Balls.Li_BallNames.IndexOf(Casino.TXT_GiftName.text);
		}
		Assert.Equal(i_Ball, SC_Manager.i_LastIDBallUsed);
		Assert.True(SC_Manager.Dic_BallID_Purchased[i_Ball.ToString()]);
	}

	[Fact]
	public void AnOwnedBallReskinsTheBallAnotherGoesToThePurchaseManager()
	{
		Build();
		// Ball 2 is owned first, so selecting it reskins at once, and after one frame the renderer
		// shows 2Ball.
		SC_BallShop.AddBall("2");
		Balls.SelectBall(2);
		Engine.Frame();
		Assert.Equal(2, SC_Manager.i_LastIDBallUsed);
		Assert.Equal("2Ball", Scene.Find<SC_BallAnimationReskin>().GetComponent<SpriteRenderer>().sprite.name);
		StoreInventory.paid = true;
		// Ball 3 is not owned, so selecting it goes through the paid purchase. It becomes owned,
		// but the ball in use stays 2.
		Balls.SelectBall(3);
		Assert.True(SC_Manager.Dic_BallID_Purchased["3"]);
		Assert.Equal(2, SC_Manager.i_LastIDBallUsed);
	}
}
