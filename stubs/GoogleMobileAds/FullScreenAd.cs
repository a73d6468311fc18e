// Stand-in for Google Mobile Ads (GoogleMobileAds.Api): what the interstitial and the rewarded ad share; with no
// network an ad loads at once and can be shown once.
namespace GoogleMobileAds.Api
{
    public abstract class FullScreenAd
    {
        private bool shown;

        internal FullScreenAd()
        {
        }

        /// <summary>True while the loaded ad has not been shown yet.</summary>
        public bool CanShowAd()
        {
            return !shown;
        }

        /// <summary>True the first time, when the ad is shown; false after.</summary>
        internal bool TakeShow()
        {
            if (shown) return false;
            shown = true;
            return true;
        }
    }
}
