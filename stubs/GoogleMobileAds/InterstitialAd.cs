// Stand-in for Google Mobile Ads (GoogleMobileAds.Api): InterstitialAd, a full-screen ad that loads at once and can be shown once.
using System;

namespace GoogleMobileAds.Api
{
    public class InterstitialAd
    {
        private bool canShow;

        /// <summary>Raised when the shown ad is dismissed.</summary>
        public event Action OnAdFullScreenContentClosed;

        /// <summary>Raised when Show is called while no ad can be shown.</summary>
        public event Action<AdError> OnAdFullScreenContentFailed;

        private InterstitialAd()
        {
        }

        /// <summary>Loads an ad; there is no network, so the callback runs at once with a loaded ad and no error.</summary>
        public static void Load(string adUnitId, AdRequest request, Action<InterstitialAd, LoadAdError> adLoadCallback)
        {
            InterstitialAd ad = new InterstitialAd { canShow = true };
            adLoadCallback?.Invoke(ad, null);
        }

        /// <summary>True while the loaded ad has not been shown yet.</summary>
        public bool CanShowAd()
        {
            return canShow;
        }

        /// <summary>Shows the ad (it is closed at once and can't be shown again); without one, reports a failure.</summary>
        public void Show()
        {
            if (!canShow)
            {
                OnAdFullScreenContentFailed?.Invoke(new AdError("The ad is not ready to be shown."));
                return;
            }
            canShow = false;
            OnAdFullScreenContentClosed?.Invoke();
        }
    }
}
