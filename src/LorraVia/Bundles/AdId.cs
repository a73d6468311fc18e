namespace LorraVia.Bundles
{
    /// <summary>
    /// The ad unit ids (the ad service's public test units) and the test device.
    /// </summary>
    public static class AdId
    {
        public const string testDeviceId = "TEST_DEVICE_ID";

        public const string INTER_UNIT_ID = "ca-app-pub-3940256099942544/1033173712";

        public const string REWARD_UNIT_ID = "ca-app-pub-3940256099942544/5224354917";

        public const string BANNER_UNIT_ID = "ca-app-pub-3940256099942544/6300978111";
    }
}
