// Stand-in for Google Mobile Ads (GoogleMobileAds.Api): Reward, what a rewarded ad grants.
namespace GoogleMobileAds.Api
{
    public class Reward
    {
        /// <summary>Kind of reward (the stand-in grants "Reward").</summary>
        public string Type { get; set; }

        /// <summary>How much (the stand-in grants 1).</summary>
        public double Amount { get; set; }
    }
}
