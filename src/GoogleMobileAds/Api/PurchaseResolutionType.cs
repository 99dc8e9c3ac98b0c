using GoogleMobileAds.Common;

namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Purchase resolution type represents the different types of ways to resolve a purchase.
    /// </summary>
    public enum PurchaseResolutionType
    {
         /// <summary>
        /// Represents a generic failure.
        /// </summary>
        Failure,

        /// <summary>
        /// Represents a succesful purchase.
        /// </summary>
        Success,

        /// <summary>
        /// Represents that the user cancelled the purchase flow.
        /// </summary>
        Cancelled,

        /// <summary>
        /// Represents the fact that the purchase was not verified by the store as it wasn't found
        /// as a legitimate product listing.
        /// </summary>
        InvalidProduct
    }
}
