// Stand-in for Google Mobile Ads (GoogleMobileAds.Api): Reward, what a rewarded ad grants.
namespace GoogleMobileAds.Api
{
    public class Reward
    {
        internal Reward()
        {
        }
    }
}
