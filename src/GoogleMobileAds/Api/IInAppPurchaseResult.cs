namespace GoogleMobileAds.Api
{
    // An in-app purchase results class.
    public interface IInAppPurchaseResult
    {
        // Call this to tell Google Mobile Ads iOS SDK that you are ready for it
        // to close the overlay window.
        void FinishPurchase();
        /// <summary>
        /// Identifier of the product bought in this purchase.
        /// </summary>
        string ProductId { get;}
    }
}
