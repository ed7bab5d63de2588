// A stand-in for Google's mobile ads plugin and its ad service: AdSize and AdRequest with only what
// is called, and an interstitial client that shows nothing but prints each load and show. Ads are
// not rebuilt.
using System;
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Api
{
	public class AdSize
	{
	}

	public class AdRequest
	{
	}
}

namespace GoogleMobileAds.Common
{
	// Keeps whether an ad is loaded; only a loaded ad is shown, once.
	internal class InterstitialClient : IGoogleMobileAdsInterstitialClient
	{
		string adUnitId;
		bool loaded;

		public void CreateInterstitialAd(string adUnitId)
		{
			this.adUnitId = adUnitId;
		}

		public void LoadAd(AdRequest request)
		{
			loaded = true;
			Console.WriteLine("ad: interstitial " + adUnitId + " loaded");
		}

		public bool IsLoaded()
		{
			return loaded;
		}

		public void ShowInterstitial()
		{
			if (loaded) {
				loaded = false;
				Console.WriteLine("ad: interstitial " + adUnitId + " shown");
			}
		}

		public void DestroyInterstitial()
		{
			loaded = false;
		}

		public void SetInAppPurchaseParams(IInAppPurchaseListener listener, string androidPublicKey)
		{
		}
	}
}
