// Stand-in for Google Mobile Ads (GoogleMobileAds.Api): RequestConfiguration and its Builder (test device ids).
using System.Collections.Generic;

namespace GoogleMobileAds.Api
{
    public class RequestConfiguration
    {
        private RequestConfiguration()
        {
        }

        public class Builder
        {
            /// <summary>Devices that get test ads; every ad here is one.</summary>
            public Builder SetTestDeviceIds(List<string> testDeviceIds)
            {
                return this;
            }

            public RequestConfiguration build()
            {
                return new RequestConfiguration();
            }
        }
    }
}
