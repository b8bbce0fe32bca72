/*
 * Keeps one static interstitial ad: Start requests the first one and opens an analytics session,
 * FetchAds replaces any earlier ad with a new request, and ShowAds displays it once loaded. Both
 * static methods do nothing while SC_Manager.b_AdsRemoved is true.
 */
using UnityEngine;
using GoogleMobileAds.Api;

public class SC_AdsManager : MonoBehaviour
{

	#region //SINGLETON PATTERN
	static SC_AdsManager _instance;
	#endregion //REF

	//Public Variables
	public GoogleAnalyticsV3 googleAnalytics;

	//Privates variables
	static InterstitialAd _interstitial;


	//INIT 
	void Awake()
	{
		//Singleton
		_instance = this;
	}

	void Start()
	{
		FetchAds();

		//GOOGLE ANALYSTICS
		googleAnalytics.DispatchHits();
		googleAnalytics.StartSession();
		googleAnalytics.LogScreen("Main Screen Butter Punch Android");
	}

	#region //INTERSTITIAL #INTERST 

	//FETCH 
	public static void FetchAds()
	{
		if(!SC_Manager.b_AdsRemoved)
		{
			//DESTROY PREVIOUS AD IF ANY
			if(_interstitial != null)
			{
				// The old ad is destroyed before its reference is overwritten by the new one.
				_interstitial.Destroy();
			}


			//ADS UNIT ID
			_interstitial = new 
				InterstitialAd ("YOUR_INTERSTITIAL_AD_UNIT_ID");

			//REQUEST
			AdRequest request = new AdRequest.Builder().Build();
			
			//LOAD 
			_interstitial.LoadAd(request);
		}
	}



	//SHOW
	public static void ShowAds()
	{
		if(_interstitial != null)
		{
			// An ad that has not finished loading is skipped silently, and the removal flag is
			// checked again so removing ads after a fetch still blocks display.
			if(_interstitial.IsLoaded() && !SC_Manager.b_AdsRemoved)
			{
				_interstitial.Show();
			}
		}
	}

	#endregion
}
