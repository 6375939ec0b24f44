namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Implemented by the app to finish and validate in-app purchases.
    /// </summary>
    public interface IInAppPurchaseHandler
    {
        /// Called after a purchase has been finished.
        void OnInAppPurchaseFinished(IInAppPurchaseResult result);

        /// Should return the public key of the Android developer console.
        string AndroidPublicKey { get; }

        /// Called during purchase validation, should return whether the given SKU to be successfully validated.
        bool IsValidPurchase(string sku);
    }
}
