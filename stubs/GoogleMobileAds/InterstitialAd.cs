// Stand-in for Google Mobile Ads (GoogleMobileAds.Api): InterstitialAd, a full-screen ad.
using System;

namespace GoogleMobileAds.Api
{
    public class InterstitialAd : FullScreenAd
    {
        /// <summary>Raised when the shown ad is dismissed.</summary>
        public event Action OnAdFullScreenContentClosed;

        /// <summary>Raised when Show is called while no ad can be shown.</summary>
        public event Action<AdError> OnAdFullScreenContentFailed;

        private InterstitialAd()
        {
        }

        /// <summary>The callback runs at once with a loaded ad and no error.</summary>
        public static void Load(string adUnitId, AdRequest request, Action<InterstitialAd, LoadAdError> adLoadCallback)
        {
            adLoadCallback?.Invoke(new InterstitialAd(), null);
        }

        /// <summary>Shows the ad, which is closed at once; without one, reports a failure.</summary>
        public void Show()
        {
            if (TakeShow()) OnAdFullScreenContentClosed?.Invoke();
            else OnAdFullScreenContentFailed?.Invoke(new AdError());
        }
    }
}
