/*
 * Checks that the interstitial respects SC_Manager.b_AdsRemoved and that FreezeFrame holds
 * Time.timeScale at zero until its duration has passed since the latest call.
 */
using UnityEngine;
using Xunit;

public class AdsAndTimeTests : SceneTest
{
	[Fact]
	public void TheInterstitialFetchedAtStartIsShownUnlessAdsAreRemoved()
	{
		Build();
		Assert.Contains("Analytics: session started", Log.ToString());
		SC_Manager.b_AdsRemoved = true;
		SC_AdsManager.ShowAds();
		Assert.DoesNotContain("Interstitial shown", Log.ToString());
		SC_Manager.b_AdsRemoved = false;
		SC_AdsManager.ShowAds();
		Assert.Contains("Interstitial shown", Log.ToString());
	}

	[Fact]
	public void FreezeFrameStopsTimeUntilTheDurationAfterTheLastCall()
	{
		Build();
		SC_TimeManager.FreezeFrame(1);
		Assert.Equal(0, Time.timeScale);
		Engine.Run(0.5f);
		// This second call comes at 0.5 s. Time is still frozen at 1.1 s, past the first call's
		// end, and is running again by 1.7 s.
		SC_TimeManager.FreezeFrame(1);
		Engine.Run(0.6f);
		Assert.Equal(0, Time.timeScale);
		Engine.Run(0.6f);
		Assert.Equal(1, Time.timeScale);
	}
}
