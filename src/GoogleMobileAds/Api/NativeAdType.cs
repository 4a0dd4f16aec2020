namespace GoogleMobileAds.Api
{
    public enum NativeAdType
    {
        /// <summary>
        /// This is the only member, so it is also the default value 0.
        /// </summary>
        CustomTemplate,
    };
}  // namespace GoogleMobileAds.Api
