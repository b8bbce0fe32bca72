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
		SC_TimeManager.FreezeFrame(0.4f);
		Assert.Equal(0, Time.timeScale);
		Engine.Run(0.25f);
		SC_TimeManager.FreezeFrame(0.4f);
		Engine.Run(0.25f);
		Assert.Equal(0, Time.timeScale);
		Engine.Run(0.3f);
		Assert.Equal(1, Time.timeScale);
	}
}
