// Stand-in for Google Mobile Ads (GoogleMobileAds.Api): the event argument types of the older event-style ad callbacks.
using System;

namespace GoogleMobileAds.Api
{
    /// <summary>Arguments of a failed-to-load event.</summary>
    public class AdFailedToLoadEventArgs : EventArgs
    {
    }

    /// <summary>Arguments of a failed-to-show event.</summary>
    public class AdErrorEventArgs : EventArgs
    {
    }
}
