namespace GoogleMobileAds.Common
{
    using Api;

    // Defines an interface by which a banner ad will communicate with platform-specific native code.
    internal interface IGoogleMobileAdsBannerClient
    {
        // Creates the banner view.
        void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);

        // Loads the ad.
        void LoadAd(AdRequest request);

        // Shows the banner view on the screen.
        void ShowBannerView();

        // Hides the banner view from the screen.
        void HideBannerView();

        // Destroys the banner view.
        void DestroyBannerView();
    }
}
