using System;

using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    // Banner client interface.
    public interface IBannerClient
    {
        // Raised when an ad is loaded into the banner view.
        event EventHandler<EventArgs> OnAdLoaded;

        // Raised when an ad fails to load into the banner view.
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        // Raised when the ad is opening due to user interaction.
        event EventHandler<EventArgs> OnAdOpening;

        // Raised when the ad has returned to the banner view after
        // the user is done interacting with the ad.
        event EventHandler<EventArgs> OnAdClosed;

        // Raised when the user is about to return to the application after
        // tapping on an ad.
        event EventHandler<EventArgs> OnAdLeavingApplication;

        // Creates a new banner view.
        void CreateBannerView(string adUnitId, AdSize adSize,
                              AdPosition position);

        // Creates a new banner view.
        void CreateBannerView(string adUnitId, AdSize adSize, int x, int y);

        // Loads ad for the banner view.
        void LoadAd(AdRequest request);

        // Shows the banner view.
        void ShowBannerView();

        // Hides the banner view from the screen.
        void HideBannerView();

        // Destroys the banner view.
        void DestroyBannerView();
    }
}  // namespace GoogleMobileAds.Common
