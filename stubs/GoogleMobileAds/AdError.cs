// Stand-in for Google Mobile Ads (GoogleMobileAds.Api): AdError and LoadAdError, the errors ads report.
namespace GoogleMobileAds.Api
{
    /// <summary>Why an ad could not be shown.</summary>
    public class AdError
    {
        internal readonly string message;

        internal AdError(string message)
        {
            this.message = message;
        }

        public override string ToString()
        {
            return message;
        }
    }

    /// <summary>Why an ad could not be loaded (never produced by the stand-in: loads always succeed).</summary>
    public class LoadAdError : AdError
    {
        internal LoadAdError(string message) : base(message)
        {
        }
    }
}
