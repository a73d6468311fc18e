// Stand-in for Google Mobile Ads (GoogleMobileAds.Api): RewardedAd, a full-screen ad that grants a reward, loads at once and can be shown once.
using System;

namespace GoogleMobileAds.Api
{
    public class RewardedAd
    {
        private bool canShow;

        /// <summary>Raised when the shown ad is dismissed, after the reward.</summary>
        public event Action OnAdFullScreenContentClosed;

        /// <summary>Raised when Show is called while no ad can be shown.</summary>
        public event Action<AdError> OnAdFullScreenContentFailed;

        private RewardedAd()
        {
        }

        /// <summary>Loads an ad; there is no network, so the callback runs at once with a loaded ad and no error.</summary>
        public static void Load(string adUnitId, AdRequest request, Action<RewardedAd, LoadAdError> adLoadCallback)
        {
            RewardedAd ad = new RewardedAd { canShow = true };
            adLoadCallback?.Invoke(ad, null);
        }

        /// <summary>True while the loaded ad has not been shown yet.</summary>
        public bool CanShowAd()
        {
            return canShow;
        }

        /// <summary>
        /// Shows the ad: the user earns the reward (userRewardEarnedCallback), then the ad closes and
        /// can't be shown again. Without a loaded ad, reports a failure instead.
        /// </summary>
        public void Show(Action<Reward> userRewardEarnedCallback)
        {
            if (!canShow)
            {
                OnAdFullScreenContentFailed?.Invoke(new AdError("The ad is not ready to be shown."));
                return;
            }
            canShow = false;
            userRewardEarnedCallback?.Invoke(new Reward { Type = "Reward", Amount = 1 });
            OnAdFullScreenContentClosed?.Invoke();
        }
    }
}
