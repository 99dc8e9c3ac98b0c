namespace GoogleMobileAds.Common
{
    using System;
    using GoogleMobileAds.Api;

    /// <summary>
    /// Implements delegates used to create, destroy and show a banner, load an ad and/or register
    /// events to be triggered when ads are loaded, opened and/or closed.
    /// </summary>
    internal interface IBannerClient
    {
        /// <summary>
        /// The events report the load result and when the banner opens, closes or takes the user
        /// out of the app.
        /// </summary>
        event EventHandler<EventArgs> OnAdLoaded;

        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        event EventHandler<EventArgs> OnAdOpening;

        event EventHandler<EventArgs> OnAdClosed;

        event EventHandler<EventArgs> OnAdLeavingApplication;

        /// <summary>
        /// The view is placed using an ad size and one of the AdPosition screen positions.
        /// </summary>
        void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);

        void LoadAd(AdRequest request);

        void ShowBannerView();

        void HideBannerView();

        void DestroyBannerView();
    }
}
