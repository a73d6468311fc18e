// Stand-in for Google Mobile Ads (GoogleMobileAds.Api): BannerView, AdSize and AdPosition; nothing is drawn, so a banner has nothing to show.
namespace GoogleMobileAds.Api
{
    /// <summary>Size of a banner.</summary>
    public class AdSize
    {
        /// <summary>The standard banner.</summary>
        public static readonly AdSize Banner = new AdSize();

        private AdSize()
        {
        }
    }

    /// <summary>Where on the screen a banner sits.</summary>
    public enum AdPosition
    {
        Bottom,
    }

    /// <summary>A banner ad.</summary>
    public class BannerView
    {
        public BannerView(string adUnitId, AdSize adSize, AdPosition position)
        {
        }

        public void LoadAd(AdRequest request)
        {
        }

        public void Show()
        {
        }

        public void Hide()
        {
        }
    }
}
