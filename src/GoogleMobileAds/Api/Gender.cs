namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Represents a user's gender.
    /// </summary>
    public enum Gender
    {
        /// <summary>
        /// Unknown is 0, which makes it the enum's default value.
        /// </summary>
        Unknown=0,    /// Unknown gender.

        Male=1, /// Male gender.

        Female=2, /// Female gender.
    };
}  // namespace GoogleMobileAds.Api
