// Stand-in for Google Mobile Ads (GoogleMobileAds.Api): MobileAds, the SDK-wide settings; nothing goes to the network.
namespace GoogleMobileAds.Api
{
    public static class MobileAds
    {
        internal static RequestConfiguration CurrentConfiguration { get; private set; }

        /// <summary>Keeps the configuration for every later request.</summary>
        public static void SetRequestConfiguration(RequestConfiguration requestConfiguration)
        {
            CurrentConfiguration = requestConfiguration;
        }
    }
}
