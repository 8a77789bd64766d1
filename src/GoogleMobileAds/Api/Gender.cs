namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Enum for achieving the gender, helps the ad network
    /// to select the advertisement based on the gender.
    /// </summary>
    public enum Gender
    {
        /// <summary>
        /// Unknown is the first member, so an unset Gender defaults to Unknown.
        /// </summary>
        Unknown,
        Male,
        Female
    };
}
