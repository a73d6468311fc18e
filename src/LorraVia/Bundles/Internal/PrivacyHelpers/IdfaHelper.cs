/*
 * Declares an advertising-ID request that takes a callback and one flag per platform, along with a
 * constant identifier string and the delegate shape the callback must match.
 */
namespace LorraVia.Bundles.Internal.PrivacyHelpers
{
    public static class IdfaHelper
    {
        public const string LimitedAdTrackingId = "00000000-0000-0000-0000-000000000000";

        public static void RequestAdvertisingId(IdfaHelper.RequestAdvertisingIdCallback callBack, bool forceZerosForLimitedAdTrackingIos, bool forceZerosForLimitedAdTrackingAndroid)
        {
        }

        /// <summary>
        /// The callback receives an identifier, a tracking flag and an error string.
        /// </summary>
        public delegate void RequestAdvertisingIdCallback(string advertisingId, bool trackingEnabled, string error);
    }
}
