namespace GoogleMobileAds.Api
{
    using GoogleMobileAds.Common;

    /// <summary>
    /// Purchase processing split in two: IsValidPurchase checks an SKU, and completed purchases go
    /// to ProcessCompletedInAppPurchase. AndroidPublicKey supplies the key for Android checks.
    /// </summary>
    public interface IDefaultInAppPurchaseProcessor
    {
        /// <summary>
        /// The delegate used to process in-app purchases.
        /// </summary>
        /// <param name="result">The parameter represents the in-app purchase result.</param>
        void ProcessCompletedInAppPurchase(IInAppPurchaseResult result);

        /// <summary>
        /// Determines whether the purchase is a valid by verifying the signature on Android and
        /// checking for product id on ioS.
        /// </summary>
        /// <returns><c>true</c>, if valid purchase was ised, <c>false</c> otherwise.</returns>
        /// <param name="sku">The product id on iOS and the SKU on Android.</param>
        bool IsValidPurchase(string sku);

        // Returns the Android Public Key used to validate purchases.
        string AndroidPublicKey { get; }
    }
}
