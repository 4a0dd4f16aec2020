using System;

using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    // Native Express client interface.
    public interface INativeExpressAdClient
    {
        // Raised when an ad is loaded into the Native Express ad view.
        event EventHandler<EventArgs> OnAdLoaded;

        // Raised when an ad fails to load into the Native Express ad view.
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        // Raised when the ad is opening due to user interaction.
        event EventHandler<EventArgs> OnAdOpening;

        // Raised when the ad has returned to the Native Express ad view after
        // the user is done interacting with the ad.
        event EventHandler<EventArgs> OnAdClosed;

        // Raised when the user is about to return to the application after
        // tapping on an ad.
        event EventHandler<EventArgs> OnAdLeavingApplication;

        // Creates a new Native Express ad view.
        void CreateNativeExpressAdView(string adUnitId, AdSize adSize,
                              AdPosition position);

        // Creates a new Native Express ad view.
        void CreateNativeExpressAdView(string adUnitId, AdSize adSize, int x,
                              int y);

        // Loads ad for the Native Express ad view.
        void LoadAd(AdRequest request);

        // Shows the Native Express ad view.
        void ShowNativeExpressAdView();

        // Hides the Native Express ad view from the screen.
        void HideNativeExpressAdView();

        // Destroys the Native Express ad view.
        void DestroyNativeExpressAdView();
    }
}  // namespace GoogleMobileAds.Common
