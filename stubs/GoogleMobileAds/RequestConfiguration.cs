// Stand-in for Google Mobile Ads (GoogleMobileAds.Api): RequestConfiguration and its Builder (test device ids).
using System.Collections.Generic;

namespace GoogleMobileAds.Api
{
    public class RequestConfiguration
    {
        internal readonly List<string> testDeviceIds;

        private RequestConfiguration(Builder builder)
        {
            testDeviceIds = new List<string>(builder.testDeviceIds);
        }

        public class Builder
        {
            internal List<string> testDeviceIds = new List<string>();

            /// <summary>Devices that get test ads.</summary>
            public Builder SetTestDeviceIds(List<string> testDeviceIds)
            {
                this.testDeviceIds = testDeviceIds == null ? new List<string>() : new List<string>(testDeviceIds);
                return this;
            }

            public RequestConfiguration build()
            {
                return new RequestConfiguration(this);
            }
        }
    }
}
