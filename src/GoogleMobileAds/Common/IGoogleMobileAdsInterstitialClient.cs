namespace GoogleMobileAds.Common
{
    using Api;

    // Defines an interface by which an interstitial ad will communicate with platform-specific native code.
    internal interface IGoogleMobileAdsInterstitialClient
    {
        // Creates the interstitial ad.
        void CreateInterstitialAd(string adUnitId);

        // Loads an interstitial ad.
        void LoadAd(AdRequest request);

        // Checks whether the ad has been loaded.
        bool IsLoaded();

        // Shows the interstitial ad.
        void ShowInterstitial();

        // Destroys the ad.
        void DestroyInterstitial();

        // Set listener for InAppPurchase.
        void SetInAppPurchaseParams(IInAppPurchaseListener listener, string androidPublicKey);
    }
}
