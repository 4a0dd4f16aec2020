namespace GoogleMobileAds.Common
{

    /// <summary>
    /// SDK-wide setup, separate from the per-ad client interfaces.
    /// </summary>
    public interface IMobileAdsClient
    {
        // Initializes the Google Mobile Ads SDK with the specifed app ID.
        void Initialize(string appId);
    }
}  // namespace GoogleMobileAds.Common
