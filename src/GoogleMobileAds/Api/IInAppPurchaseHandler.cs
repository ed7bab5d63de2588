namespace GoogleMobileAds.Api
{
	using System;
	
	// Handle in-app purchase callbacks.
	public interface IInAppPurchaseHandler
	{
	    // This method is invoked by the Google Mobile Ads SDK when an in-app
	    // purchase is finished.
	    void OnInAppPurchaseFinished(IInAppPurchaseResult result);
		
	    // This method is invoked by the Google Mobile Ads SDK to determine if a
	    // SKU is purchasable via the current provider.
		
		// Note: this is also invoked by our
		// Android plugin for use with the Google Play Billing API version 3.
	    bool IsValidPurchase(string sku);

	    // Android only.
	    //
	    // The Base64 encoded Android Public Key used to generate your
	    // "application licensing & billing services public key" in the Google
	    // Play Developer Console.
	    string AndroidPublicKey { get; }
	}
}
