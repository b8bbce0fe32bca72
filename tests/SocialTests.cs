/*
 * Checks the leaderboard and achievement reports sent through Social, read back in order from
 * Social.reported. It also checks the share text, and that a failed sign-in blocks reports until a
 * screen signs in again.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class SocialTests : SceneTest
{
	[Fact]
	public void TheBestScoreAndEveryTierReachedAreReported()
	{
		Build();
		SC_Manager.i_BestScore = 600;
		SC_Manager.i_EnnemiesKilled = 50;
		SC_SocialManager.STATIC_UpdateHighScore();
		// A best score of 600 and 50 kills report the board, then each tier reached, higher tier
		// first.
		Assert.Equal(new[] { "LEADERBOARD_HIGHSCORE_ID 600", "ACHIEVEMENT_SCORE_500_ID", "ACHIEVEMENT_SCORE_100_ID", "ACHIEVEMENT_KILLS_50_ID", "ACHIEVEMENT_KILLS_10_ID" }, Social.reported);
	}

	[Fact]
	public void TheSharedTextHoldsTheScore()
	{
		Build();
		SC_Manager.f_CurrScore = 42;
		Scene.Find<SC_SocialManager>().ShareScore();
		Assert.Contains(": I scored 42 points! Can you beat me? https://", Log.ToString());
	}

	[Fact]
	public void NotSignedInNothingIsReportedAndTheScreensSignInAgain()
	{
		Social.signInFails = true;
		Build();
		SC_Manager.i_BestScore = 600;
		SC_SocialManager.STATIC_UpdateHighScore();
		SC_Manager.i_EnnemiesKilled = 10;
		SC_SocialManager.STATIC_CheckEnnemiesKilledAchievments();
		Assert.Empty(Social.reported);
		Social.signInFails = false;
		Scene.Find<SC_SocialManager>().ShowAchievements();
		// With sign-in now allowed, the first ShowAchievements only signs in, and the second call
		// shows the screen.
		Assert.DoesNotContain("achievements shown", Log.ToString());
		Scene.Find<SC_SocialManager>().ShowAchievements();
		Scene.Find<SC_SocialManager>().ShowLeaderboard();
		Assert.Contains("achievements shown", Log.ToString());
		Assert.Contains("leaderboard shown", Log.ToString());
	}

	[Fact]
	public void KillTiersAreReportedAtTheirExactCountsOnly()
	{
		Build();
		// Only 50 and 100 are reported. 49 and 51 match no tier, since tiers fire at exact counts.
		foreach (int i_Kills in new[] { 49, 50, 51, 100 })
		{
			SC_Manager.i_EnnemiesKilled = i_Kills;
			SC_SocialManager.STATIC_CheckEnnemiesKilledAchievments();
		}
		Assert.Equal(new[] { "ACHIEVEMENT_KILLS_50_ID", "ACHIEVEMENT_KILLS_100_ID" }, Social.reported);
	}

	[Fact]
	public void TheFirstHeroIsReportedWithOneHeroAndAllHeroesOnlyWithAll()
	{
		Build();
		SC_SocialManager.STATIC_HeroesAchievements();
		Assert.Equal(new[] { "ACHIEVEMENT_FIRST_HERO_ID" }, Social.reported);
		foreach (string s_ID in SC_Manager.Dic_PlayerID_Purchased.Keys.ToList())
			SC_ShopSelection.AddChar(s_ID);
		Assert.Equal("ACHIEVEMENT_ALL_HEROES_ID", Social.reported.Last());
		// All Heroes is reported once, after the last AddChar, even though AddChar runs for every
		// hero.
		Assert.Single(Social.reported, "ACHIEVEMENT_ALL_HEROES_ID");
	}
}
