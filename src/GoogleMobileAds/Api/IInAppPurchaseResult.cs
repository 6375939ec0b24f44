namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Passed to OnInAppPurchaseFinished; FinishPurchase completes the purchase.
    /// </summary>
    public interface IInAppPurchaseResult
    {
        /// Finish the in-app purchase.
        void FinishPurchase();

        /// The product ID (identifier) of the product being purchased.
        string ProductId { get; }
    }
}
