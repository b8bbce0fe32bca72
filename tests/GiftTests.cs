/*
 * Checks the rewarded-video gift of SC_IncentivizedManager. A finished ad adds 20 coins, updates
 * both coin texts and survives a rebuild. Skipped, failed or unready ads give nothing, and the
 * offer stops after seven gifts. SC_ManagerSaveSystem.Save is also checked to round-trip each
 * saved field across a fresh Build. Advertisement.result and ready steer each ad, and SceneTest
 * resets them to a ready, finished ad.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

public class GiftTests : SceneTest
{
	SC_IncentivizedManager Gift { get { return Scene.Find<SC_IncentivizedManager>(); } }

	[Fact]
	public void FinishedAdGivesTwentyCoinsSavedAndHidesTheOffer()
	{
		Build();
		SC_Manager.i_Coins = 30;
		SC_IncentivizedManager.ShowIncentivized(true);
		Assert.Equal("Watch a video for 20 free coins!", Gift.Text_GiftText.text);
		Gift.TryGetGift();
		Assert.Equal(50, SC_Manager.i_Coins);
		Assert.Equal("+ 20", Gift.Text_Coins.text);
		Assert.Equal("50", Scene.Find<SC_UIManager>().TXT_Coins.text);
		// The offer panel is still up at 1.5 s and gone by 2.5 s.
		Engine.Run(1.5f);
		Assert.True(Gift.GA_GiftSystem.activeSelf);
		Engine.Run(1);
		Assert.False(Gift.GA_GiftSystem.activeSelf);
		// Rebuilding reloads from the save folder, so 50 coins shows the gift was stored without
		// calling Save here.
		Build();
		Assert.Equal(50, SC_Manager.i_Coins);
	}

	/// <summary>
	/// The unready case is covered by a finished ad that is not ready. After each case a ready,
	/// finished ad still pays 20, so the button works again.
	/// </summary>
	[Theory]
	[InlineData(ShowResult.Skipped, true)]
	[InlineData(ShowResult.Failed, true)]
	[InlineData(ShowResult.Finished, false)]
	public void AnAdNotFinishedOrNotReadyGivesNothingAndTheButtonWorksAgain(ShowResult result, bool b_Ready)
	{
		Build();
		SC_IncentivizedManager.ShowIncentivized(true);
		Advertisement.result = result;
		Advertisement.ready = b_Ready;
		Gift.TryGetGift();
		Assert.Equal(0, SC_Manager.i_Coins);
		Advertisement.result = ShowResult.Finished;
		Advertisement.ready = true;
		Gift.TryGetGift();
		Assert.Equal(20, SC_Manager.i_Coins);
	}

	[Fact]
	public void AfterSevenGiftsTheOfferNoLongerShows()
	{
		Build();
		// Seven gifts of 20 reach 140. Hiding and showing the offer again must then leave the
		// panel off.
		for (int i = 0; i < 7; i++)
		{
			SC_IncentivizedManager.ShowIncentivized(true);
			Gift.TryGetGift();
		}
		SC_IncentivizedManager.ShowIncentivized(false);
		SC_IncentivizedManager.ShowIncentivized(true);
		Assert.Equal(140, SC_Manager.i_Coins);
		Assert.False(Gift.GA_GiftSystem.activeSelf);
	}

	[Fact]
	public void SaveThenRestartLoadsBackEveryField()
	{
		Build();
		SC_Manager.i_BestScore = 1;
		SC_Manager.i_Coins = 2;
		SC_Manager.i_EnnemiesKilled = 3;
		SC_Manager.Dic_PlayerID_Purchased = new Dictionary<string, bool> { { "h", true } };
		SC_Manager.Dic_BallID_Purchased = new Dictionary<string, bool> { { "b", false } };
		SC_Manager.i_LastIDPlayerUsed = 5;
		SC_Manager.i_LastIDBallUsed = 4;
		SC_Manager.b_HasGift = SC_Manager.b_IsFirstGift = SC_Manager.b_AdsRemoved = true;
		// A fixed DateTime checks that NextGiftTime round-trips exactly.
		SC_Manager.NextGiftTime = new DateTime(2026, 12, 13, 20, 30, 0);
		SC_ManagerSaveSystem.Save();
		Build();
		// Expected values follow the actual array's order: best score, coins, kills, hero h, ball
		// b, last hero, last ball, the three flags, then the gift time.
		Assert.Equal(new object[] { 1, 2, 3, true, false, 5, 4, true, true, true, new DateTime(2026, 12, 13, 20, 30, 0) },
			new object[] { SC_Manager.i_BestScore, SC_Manager.i_Coins, SC_Manager.i_EnnemiesKilled, SC_Manager.Dic_PlayerID_Purchased["h"], SC_Manager.Dic_BallID_Purchased["b"],
				SC_Manager.i_LastIDPlayerUsed, SC_Manager.i_LastIDBallUsed, SC_Manager.b_HasGift, SC_Manager.b_IsFirstGift, SC_Manager.b_AdsRemoved, SC_Manager.NextGiftTime });
	}
}
