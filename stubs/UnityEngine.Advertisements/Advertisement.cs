// Stand-in for the rewarded-video ad service (not rebuilt): supported, ready once initialised; Show
// calls back with Finished unless the host or a test sets result, or clears ready.
using System;

namespace UnityEngine.Advertisements
{
	public enum ShowResult { Failed, Skipped, Finished }

	public class ShowOptions
	{
		public bool pause;
		public Action<ShowResult> resultCallback;
	}

	public static class Advertisement
	{
		public static bool allowPrecache;
		public static bool ready = true;
		public static ShowResult result = ShowResult.Finished;
		static bool b_Initialized;

		public static bool isSupported { get { return true; } }

		public static void Initialize(string appId, bool testMode) { b_Initialized = true; }

		public static bool isReady(string zoneId) { return b_Initialized && ready; }

		public static void Show(string zoneId, ShowOptions options)
		{
			Debug.Log("Ad " + zoneId + ": " + result);
			options.resultCallback(result);
		}
	}
}
