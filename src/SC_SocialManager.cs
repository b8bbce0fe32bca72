/*
 * Signs into Google Play Games on Start and reports the best score, kill count and purchased
 * heroes as a leaderboard score and achievements. The sign-in callback stores its result in
 * b_PlayerAuthenticated, which gates the UI buttons and the score and kill reporters. The static
 * methods reach that flag through _instance, so Awake must have run first.
 */
using UnityEngine;
using System;
using GooglePlayGames;

public class SC_SocialManager : MonoBehaviour
{
		#region //SINGLETON PATTERN
	static SC_SocialManager _instance;
	#endregion


	//Private Variables
	bool b_PlayerAuthenticated;

	//INIT
	void Awake()
	{
		_instance = this;
	}

	void Start()
	{
		// recommended for debugging
		PlayGamesPlatform.DebugLogEnabled = true;
		// Activate the Google Play Games platform
		PlayGamesPlatform.Activate();
		// Activate comes before any Social call so that those calls go to Play Games.
		GooglePlayAuthenticate();
		
	}

	//AUTHENTICATE
	void GooglePlayAuthenticate()
	{
		// The result arrives later in the callback, and until then the flag keeps its previous
		// value, which is false at first.
		Social.localUser.Authenticate((bool success) => {
			Debug.Log(success);
			b_PlayerAuthenticated = success;
		});
	}

	public void ShowAchievements()
	{
		if(b_PlayerAuthenticated)
		{
			Social.ShowAchievementsUI();
		}
		else
		{
			// A pending or failed sign-in only starts a new attempt, so the player must press
			// again to open the UI.
			GooglePlayAuthenticate();
		}
	}

	public void ShowLeaderboard()
	{
		if(b_PlayerAuthenticated)
		{
			Social.ShowLeaderboardUI();
		}
		else
		{
			GooglePlayAuthenticate();
		}
	}
	#region //LEADERBOARDS 
	/// <summary>
	/// Every tier reached is reported. For example, a best score of 600 reports the 500 and the 100
	/// achievements.
	/// </summary>
	public static void STATIC_UpdateHighScore()
	{
		if(_instance.b_PlayerAuthenticated)
		{
			//HIGHSCORE
			Social.ReportScore(SC_Manager.i_BestScore,"LEADERBOARD_HIGHSCORE_ID", (bool success) => {

			});

			//ACHIEVEMENTS
			if(SC_Manager.i_BestScore >= 1000)
			{
				Social.ReportProgress("ACHIEVEMENT_SCORE_1000_ID",100, (bool success) => {

				});
			}
			if(SC_Manager.i_BestScore >= 500)
			{
				Social.ReportProgress("ACHIEVEMENT_SCORE_500_ID",100, (bool success) => {
					
				});
			}
			if(SC_Manager.i_BestScore >= 100)
			{
				Social.ReportProgress("ACHIEVEMENT_SCORE_100_ID",100, (bool success) => {
					
				});
			}


			// Kill tiers are reported the same cumulative way: a count of 120 reports the 100, 50
			// and 10 achievements.
			if(SC_Manager.i_EnnemiesKilled >= 1000)
			{
				Social.ReportProgress("ACHIEVEMENT_KILLS_1000_ID",100, (bool success) => {
					
				});
			}
			if(SC_Manager.i_EnnemiesKilled >= 500)
			{
				Social.ReportProgress("ACHIEVEMENT_KILLS_500_ID",100, (bool success) => {
					
				});
			}
			if(SC_Manager.i_EnnemiesKilled >= 100)
			{
				Social.ReportProgress("ACHIEVEMENT_KILLS_100_ID",100, (bool success) => {
					
				});
			}
			if(SC_Manager.i_EnnemiesKilled >= 50)
			{
				Social.ReportProgress("ACHIEVEMENT_KILLS_50_ID",100, (bool success) => {
					
				});
			}
			if(SC_Manager.i_EnnemiesKilled >= 10)
			{
				Social.ReportProgress("ACHIEVEMENT_KILLS_10_ID",100, (bool success) => {
					
				});
			}
			

		}
	}

	#region //KILL COUNTER
	public static void STATIC_CheckEnnemiesKilledAchievments()
	{
		if(_instance.b_PlayerAuthenticated)
		{
			// Only exact counts match. A call made when the count equals 10, 50, 100, 500 or 1000
			// reports that tier at once. Any tier not reported this way is left to the threshold
			// checks in STATIC_UpdateHighScore.
			switch(SC_Manager.i_EnnemiesKilled)
			{
			case 10:
				Social.ReportProgress("ACHIEVEMENT_KILLS_10_ID",100, (bool success) => {
					
				});
				break;
			case 50:
				Social.ReportProgress("ACHIEVEMENT_KILLS_50_ID",100, (bool success) => {
					
				});
				break;
			case 100:
				Social.ReportProgress("ACHIEVEMENT_KILLS_100_ID",100, (bool success) => {
					
				});
				break;
			case 500:
				Social.ReportProgress("ACHIEVEMENT_KILLS_500_ID",100, (bool success) => {
					
				});
				break;
			case 1000:
				Social.ReportProgress("ACHIEVEMENT_KILLS_1000_ID",100, (bool success) => {
					
				});
				break;
			default:
				break;
			}
		}
	}
	#endregion 

	#region //HEROES COUNTER
	public static void STATIC_HeroesAchievements()
	{
		int i_HeroesNumber = 0;

		foreach(System.Collections.Generic.KeyValuePair<string,bool> KVP in SC_Manager.Dic_PlayerID_Purchased)
		{
			if(KVP.Value)
			{
				i_HeroesNumber ++;
			}
		}

		if(i_HeroesNumber != 0)
		{
			Social.ReportProgress("ACHIEVEMENT_FIRST_HERO_ID",100, (bool success) => {
				
			});
		}


		// An empty dictionary gives 0 == 0, so the all-heroes achievement is reported while the
		// first-hero one is not.
		if(i_HeroesNumber == SC_Manager.Dic_PlayerID_Purchased.Count)
		{
			Social.ReportProgress("ACHIEVEMENT_ALL_HEROES_ID",100, (bool success) => {
				
			});
		}
	}


	#endregion
	#endregion 
	#region //SHARING #SHARING 
	/// <summary>
	/// The shared text is localized text 1, then the current score rounded to an integer, then
	/// localized text 2 and a store link. The subject is empty.
	/// </summary>
	public void ShareScore()
	{
						/*	TITLE										*/	/*	TXT											*/	/*	SUBJECT	*/
		AndroidSocialGate.StartShareIntent("Butter Punch", 	SC_LangageManager.GetText(1) + Mathf.RoundToInt(SC_Manager.f_CurrScore) + SC_LangageManager.GetText(2) + " https://play.google.com/store/apps/details?id=com.ZennoLix.ButterPunch ", 	""		);
	}
	#endregion 
}
