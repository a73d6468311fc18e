namespace LorraVia.Bundles
{
    public class GameSetting : Singleton<GameSetting>
    {
        /// <summary>
        /// Seconds between two interstitials.
        /// </summary>
        public int InterstitialADInterval = 60;
    }
}
