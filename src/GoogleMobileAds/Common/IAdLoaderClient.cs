using System;

using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    // AdLoaderClient methods.
    public interface IAdLoaderClient
    {
        // Raised when the ad fails to load.
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        // Raised when a custom native template ad has loaded.
        event EventHandler<CustomNativeEventArgs> OnCustomNativeTemplateAdLoaded;

         // Calls the ad loader to load an ad.
        void LoadAd(AdRequest request);
    }
}  // namespace GoogleMobileAds.Common
