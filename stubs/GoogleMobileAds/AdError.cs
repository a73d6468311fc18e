// Stand-in for Google Mobile Ads (GoogleMobileAds.Api): AdError and LoadAdError, the errors ads report.
namespace GoogleMobileAds.Api
{
    /// <summary>Why an ad could not be shown.</summary>
    public class AdError
    {
        internal AdError()
        {
        }
    }

    /// <summary>Why an ad could not be loaded (never made by the stand-in: loads always succeed).</summary>
    public class LoadAdError : AdError
    {
        private LoadAdError()
        {
        }
    }
}
