// Stand-in for the outside mobile ads kit's interstitial (an ad service, not rebuilt): it never pays and
// never reaches a network. An ad with a unit id loads at once; an empty unit id raises OnAdFailedToLoad
// with src/'s AdFailedToLoadEventArgs. Each ad shown is counted.
using System;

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
		public static int timesShown;
		readonly string adUnitId;
		bool loaded;

		public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

		public InterstitialAd(string adUnitId) { this.adUnitId = adUnitId; }

		public void LoadAd(AdRequest request)
		{
			loaded = !string.IsNullOrEmpty(adUnitId);
			if (!loaded && OnAdFailedToLoad != null)
				OnAdFailedToLoad(this, new AdFailedToLoadEventArgs { Message = "No ad unit id: no ad to load" });
		}

		public bool IsLoaded() { return loaded; }

		public void Show()
		{
			if (!loaded) return;
			loaded = false;
			timesShown++;
		}
	}
}
