namespace GoogleMobileAds.Api
{
    using GoogleMobileAds.Common;

    /// <summary> Represents the gender of a user, used by
    /// <see cref="AdRequest.Builder.SetGender(Gender)"/>. Distinct from the Gender enum in
    /// the Common namespace so users don't need to add 'using GoogleMobileAds.Common' to use the
    /// Gender enum when making AdRequests. </summary>
    public enum Gender
    {
        /// <summary> The value for an unknown gender. </summary>
        Unknown,

        /// <summary> The value for a male gender. </summary>
        Male,

        /// <summary> The value for a female gender. </summary>
        Female
    }
}
