// Stand-in for the ads SDK (GoogleMobileAds.Api): no ad service is reached; an ad loads at once
// and showing it writes a line to the log.
using UnityEngine;

namespace GoogleMobileAds.Api
{
	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build() => new AdRequest();
		}
	}

	public class InterstitialAd
	{
		readonly string adUnitId;
		bool loaded;

		public InterstitialAd(string adUnitId) { this.adUnitId = adUnitId; }

		public void LoadAd(AdRequest request) => loaded = request != null;
		public bool IsLoaded() => loaded;

		public void Show()
		{
			if (!loaded) return;
			loaded = false;
			Debug.Log("Interstitial shown (" + adUnitId + ")");
		}
	}
}
