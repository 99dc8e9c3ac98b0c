/*
 * Declares NativeAdType, whose one member here is CustomTemplate.
 */
namespace GoogleMobileAds.Api
{
    public enum NativeAdType
    {
        CustomTemplate,
    }
}
