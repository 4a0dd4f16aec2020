using System;

using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    // Interstitial client interface.
    public interface IInterstitialClient
    {
        /// <summary>
        /// Raised when an ad has loaded.
        /// </summary>
        event EventHandler<EventArgs> OnAdLoaded;

        /// <summary>
        /// Raised when an ad fails to load.
        /// </summary>
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        /// <summary>
        /// Raised when the ad is opening.
        /// </summary>
        event EventHandler<EventArgs> OnAdOpening;

        /// <summary>
        /// Raised when the ad closes.
        /// </summary>
        event EventHandler<EventArgs> OnAdClosed;

        /// <summary>
        /// Raised when the user leaves the application after tapping the ad.
        /// </summary>
        event EventHandler<EventArgs> OnAdLeavingApplication;

        // Creates a new interstitial.
        void CreateInterstitialAd(string adUnitId);

        // Load an ad.
        void LoadAd(AdRequest request);

        // Determine if it has loaded.
        bool IsLoaded();

        // Shows the interstitial.
        void ShowInterstitial();

        // Destroys the interstitial.
        void DestroyInterstitial();
    }
}  // namespace GoogleMobileAds.Common
