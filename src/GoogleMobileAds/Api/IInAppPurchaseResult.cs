namespace GoogleMobileAds.Api
{
    using GoogleMobileAds.Common;

    /// <summary>
    /// This interface represents an in-app purchase result and provides helper methods
    /// on iOS and Android try to resolve the purchase automatically.
    /// </summary>
    public interface IInAppPurchaseResult
    {
        /// <summary>
        /// Gets the product id for this in-app purchase.
        /// </summary>
        /// <value>The product id.</value>
        string ProductId { get; }

        /// <summary>
        /// Finish the In-App purchase.
        /// </summary>
        void FinishPurchase();
    }
}
