// Stand-in for Google Mobile Ads (GoogleMobileAds.Api): RewardedAd, a full-screen ad that grants a reward.
using System;

namespace GoogleMobileAds.Api
{
    public class RewardedAd : FullScreenAd
    {
        private RewardedAd()
        {
        }

        /// <summary>The callback runs at once with a loaded ad and no error.</summary>
        public static void Load(string adUnitId, AdRequest request, Action<RewardedAd, LoadAdError> adLoadCallback)
        {
            adLoadCallback?.Invoke(new RewardedAd(), null);
        }

        /// <summary>Shows the ad: the user earns the reward at once. A shown ad can't be shown again.</summary>
        public void Show(Action<Reward> userRewardEarnedCallback)
        {
            if (TakeShow()) userRewardEarnedCallback?.Invoke(new Reward());
        }
    }
}
