// Stand-in for Google Mobile Ads (GoogleMobileAds.Api): MobileAds, the SDK-wide settings; with no network, nothing reads them.
namespace GoogleMobileAds.Api
{
    public static class MobileAds
    {
        public static void SetRequestConfiguration(RequestConfiguration requestConfiguration)
        {
        }
    }
}
