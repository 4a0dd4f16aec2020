// Stand-in for the Google Mobile Ads SDK, not its own code: the types the game's scripts and the
// plugin interfaces in src/GoogleMobileAds name. No network: an ad loads at once, and showing one
// prints a line.
using System;

namespace GoogleMobileAds.Api
{
    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build()
            {
                return new AdRequest();
            }
        }
    }

    public class AdSize
    {
    }

    public class AdFailedToLoadEventArgs : EventArgs
    {
    }

    public class CustomNativeEventArgs : EventArgs
    {
    }

    public class InterstitialAd
    {
        private readonly string adUnitId;
        private bool loaded;

        public InterstitialAd(string adUnitId)
        {
            this.adUnitId = adUnitId;
        }

        public void LoadAd(AdRequest request)
        {
            loaded = true;
        }

        public bool IsLoaded()
        {
            return loaded;
        }

        /// <summary>
        /// An ad shows once; the next needs a new load.
        /// </summary>
        public void Show()
        {
            loaded = false;
            Console.WriteLine("ad: an interstitial ad would show now (" + adUnitId + ")");
        }
    }
}
