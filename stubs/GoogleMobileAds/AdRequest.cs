// Stand-in for Google Mobile Ads (GoogleMobileAds.Api): AdRequest and its Builder.
namespace GoogleMobileAds.Api
{
    /// <summary>A request for an ad; the stand-in needs nothing in it.</summary>
    public class AdRequest
    {
        private AdRequest()
        {
        }

        public class Builder
        {
            public AdRequest Build()
            {
                return new AdRequest();
            }
        }
    }
}
