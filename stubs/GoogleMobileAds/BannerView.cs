// Stand-in for Google Mobile Ads (GoogleMobileAds.Api): BannerView, AdSize and AdPosition; a banner that loads at once and is shown or hidden.
namespace GoogleMobileAds.Api
{
    /// <summary>Size of a banner.</summary>
    public class AdSize
    {
        /// <summary>The standard 320x50 banner.</summary>
        public static readonly AdSize Banner = new AdSize(320, 50);

        internal readonly int width;
        internal readonly int height;

        private AdSize(int width, int height)
        {
            this.width = width;
            this.height = height;
        }
    }

    /// <summary>Where on the screen a banner sits.</summary>
    public enum AdPosition
    {
        Bottom = 1,
    }

    /// <summary>A banner ad. It is visible once loaded, until hidden.</summary>
    public class BannerView
    {
        internal readonly string adUnitId;
        internal readonly AdSize adSize;
        internal readonly AdPosition position;
        internal bool isLoaded;
        internal bool isVisible;

        public BannerView(string adUnitId, AdSize adSize, AdPosition position)
        {
            this.adUnitId = adUnitId;
            this.adSize = adSize;
            this.position = position;
        }

        /// <summary>Loads the banner at once (no network) and shows it.</summary>
        public void LoadAd(AdRequest request)
        {
            isLoaded = true;
            isVisible = true;
        }

        public void Show()
        {
            isVisible = true;
        }

        public void Hide()
        {
            isVisible = false;
        }
    }
}
