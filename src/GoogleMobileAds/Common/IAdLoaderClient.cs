namespace GoogleMobileAds.Common
{
    using System;
    using GoogleMobileAds.Api;

    /// <summary>
    /// Implements delegates used to load an ad and to register events to be triggered when ads are
    /// loaded or fail to load.
    /// </summary>
    internal interface IAdLoaderClient
    {
        /// <summary>
        /// After LoadAd, the outcome is reported either as a failure or as a loaded custom template
        /// ad.
        /// </summary>
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        event EventHandler<CustomNativeEventArgs> OnCustomNativeTemplateAdLoaded;

        void LoadAd(AdRequest request);
    }
}
