namespace GoogleMobileAds.Api
{
    using GoogleMobileAds.Common;

    /// <summary>
    /// This interface represents a custom in-app purchase.
    /// </summary>
    public interface ICustomInAppPurchase
    {
        /// <summary>
        /// The product id for this in-app purchase.
        /// </summary>
        string ProductId { get; }

        /// <summary>
        /// Record how the in-app purchase was resolved.
        /// </summary>
        /// <param name="resolution">The way the purchase was resolved.</param>
        void RecordResolution(PurchaseResolutionType resolution);
    }
}
