namespace GoogleMobileAds.Api
{
    using GoogleMobileAds.Common;

    /// <summary>
    /// Represents an interface that implements purchase processing logic.
    /// </summary>
    public interface ICustomInAppPurchaseProcessor
    {
        /// <summary>
        /// A delegate which processes In-App purchase requests.
        /// </summary>
        /// <param name="purchase">The parameter represents the in-app purchase request.</param>
        void ProcessInAppPurchase(ICustomInAppPurchase purchase);
    }
}
