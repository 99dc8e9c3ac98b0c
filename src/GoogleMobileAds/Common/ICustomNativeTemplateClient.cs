namespace GoogleMobileAds.Common
{
    using System.Collections.Generic;

    /// <summary>
    /// A representation of a native ad with the assets passed back as byte
    /// arrays representing raw images.
    /// </summary>
    internal interface ICustomNativeTemplateClient
    {
        string GetTemplateId();

        /// <summary>
        /// Assets are looked up by the names from GetAvailableAssetNames; images come back as raw
        /// bytes.
        /// </summary>
        byte[] GetImageByteArray(string key);

        List<string> GetAvailableAssetNames();

        string GetText(string key);

        void PerformClick(string assetName);

        void RecordImpression();
    }
}
