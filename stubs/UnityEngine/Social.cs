// Stand-in for Unity's Social API, served by Play Games on the phone (a sign-in service, not
// rebuilt): sign-in succeeds unless the host or a test sets signInFails; reports are logged and kept.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Social
	{
		public static bool signInFails;
		public static List<string> reported = new List<string>();
		public static LocalUser localUser = new LocalUser();

		public static void ShowAchievementsUI() { Debug.Log("Social: achievements shown"); }
		public static void ShowLeaderboardUI() { Debug.Log("Social: leaderboard shown"); }
		public static void ReportScore(long score, string board, Action<bool> callback) { Report(board + " " + score, callback); }
		public static void ReportProgress(string achievementID, double progress, Action<bool> callback) { Report(achievementID, callback); }

		static void Report(string s_Report, Action<bool> callback)
		{
			Debug.Log("Social: reported " + s_Report);
			reported.Add(s_Report);
			callback(true);
		}
	}

	public class LocalUser
	{
		public void Authenticate(Action<bool> callback)
		{
			Debug.Log("Social: sign-in " + (Social.signInFails ? "failed" : "succeeded"));
			callback(!Social.signInFails);
		}
	}
}
