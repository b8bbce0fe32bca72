// Stand-in for the interstitial ad service (not rebuilt): an ad loads at once; what it does is logged.
namespace GoogleMobileAds.Api
{
	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build() { return new AdRequest(); }
		}
	}

	public class InterstitialAd
	{
		string s_AdUnitID;
		bool b_Loaded;

		public InterstitialAd(string adUnitId) { s_AdUnitID = adUnitId; }

		public void LoadAd(AdRequest request)
		{
			b_Loaded = true;
			UnityEngine.Debug.Log("Interstitial loaded: " + s_AdUnitID);
		}

		public bool IsLoaded() { return b_Loaded; }
		public void Show() { UnityEngine.Debug.Log("Interstitial shown: " + s_AdUnitID); }
		public void Destroy() { UnityEngine.Debug.Log("Interstitial destroyed: " + s_AdUnitID); }
	}
}
