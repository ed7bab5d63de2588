using UnityEngine;
using GoogleMobileAds.Api;
using GoogleMobileAds.Common;

/// <summary>
/// Persists across scenes like SoundControl and owns the interstitial ad: requested at each
/// level's start, shown on losing.
/// </summary>
public class AdmobControl : MonoBehaviour {

	public string idInterstitial;
	private IGoogleMobileAdsInterstitialClient interstitial;

	void Awake(){
		if (_instance == null)
		{
			_instance = this;
			DontDestroyOnLoad(this);
		}else{
			if(this != _instance)
				Destroy(this.gameObject);
		}
	}

	public void RequestInterstitial(){
		interstitial = new InterstitialClient ();
		interstitial.CreateInterstitialAd (idInterstitial);
		interstitial.LoadAd (new AdRequest ());
	}

	public void showInterstitial(){
		if (interstitial.IsLoaded ()) {
			interstitial.ShowInterstitial ();
		}
	}

	// Singleton
	private static AdmobControl _instance;

	public static AdmobControl instance
	{
		get { return _instance; }
	}
}
