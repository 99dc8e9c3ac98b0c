/*
 * Holds three boolean flags, one per native ad kind: custom template, app install and content.
 */
namespace GoogleMobileAds.iOS
{
    using GoogleMobileAds.Api;
    using GoogleMobileAds.Common;
    using UnityEngine;

    public struct NativeAdTypes
    {
        public bool CustomTemplateAd;
        public bool AppInstallAd;
        public bool ContentAd;
    }
}
