using UnityEngine;
using GoogleMobileAds.Api;

/// <summary>
/// Keeps one interstitial ad loaded. GameManager.PressHint calls interstitialShow before each hint
/// page.
/// </summary>
public class AdMobInterstitial : MonoBehaviour
{
    // Google's published test unit; a release build sets its own in the inspector.
    public string adUnitId = "ca-app-pub-3940256099942544/1033173712";
    private InterstitialAd interstitial;

    // Use this for initialization
    void Start ()
    {
        RequestInterstitial();
    }

    public void interstitialShow()
    {
        if (interstitial.IsLoaded())
        {
            interstitial.Show();
            // A shown ad is used up, so the next one is loaded for the following hint.
            RequestInterstitial();
        }
    }

    private void RequestInterstitial()
    {
        interstitial = new InterstitialAd(adUnitId);
        interstitial.LoadAd(new AdRequest.Builder().Build());
    }
}
