/*
 * Checks the AdManager's reward, interstitial and event-log behaviour by stepping the engine loop
 * frame by frame. A rewarded ad is expected to finish between 20 and 40 frames after it starts and
 * to raise the saved REWARD_AD_COUNT. Interstitials are expected only after GameSetting's interval
 * has passed and never after RemoveAds, a choice that a new manager reads back in Init. A log
 * event raised while no LogManager exists is expected to be written out only once the event can be
 * sent.
 */
using System;
using System.IO;
using LorraVia;
using LorraVia.Bundles;
using UnityEngine;
using Xunit;

public class AdTests
{
    [Fact]
    public void RewardedAdRunsDoneLaterAndCounts()
    {
        Game.Start();
        AdManager ads = AdManager.Instance;
        int count = PlayerPrefs.GetInt("REWARD_AD_COUNT", 0);
        bool done = false, failed = false;
        // IsPlayingAD is set at once; the done callback is expected only after 20 more frames.
        ads.ShowRewardAD("Test", () => done = true, () => failed = true);
        Assert.True(ads.IsPlayingAD);
        EngineLoop.Step(20);
        Assert.False(done);
        EngineLoop.Step(20);
        Assert.True(done);
        Assert.False(failed);
        Assert.False(ads.IsPlayingAD);
        Assert.Equal(count + 1, PlayerPrefs.GetInt("REWARD_AD_COUNT", 0));
        Assert.True(ads.IsRewardADReady());

        // A manager with no loaded ad runs the failed callback.
        AdManager empty = new GameObject("NoAds").AddComponent<AdManager>();
        empty.ShowRewardAD("Test", () => done = false, () => failed = true);
        // The failed callback runs right away, with no frames stepped.
        Assert.True(failed);
        UnityEngine.Object.Destroy(empty.gameObject);
        EngineLoop.Step();
    }

    [Fact]
    public void InterstitialWaitsForItsIntervalAndNeverShowsAfterRemoveAds()
    {
        Game.Start();
        GameObject go = new GameObject("Ads");
        AdManager ads = go.AddComponent<AdManager>();
        ads.Init();
        int count = ads.InterstitialAdCount;
        // The interval is multiplied by 60 on the assumption of 60 frames per second. Stepping
        // frames - 60 stops one second short of the interval, and the next 120 frames end one
        // second past it.
        int frames = GameSetting.Instance.InterstitialADInterval * 60;
        EngineLoop.Step(frames - 60);
        ads.ShowInterstitialAD();
        Assert.Equal(count, ads.InterstitialAdCount);
        EngineLoop.Step(120);
        ads.ShowInterstitialAD();
        Assert.Equal(count + 1, ads.InterstitialAdCount);
        Assert.False(ads.IsPlayingAD);
        // An immediate second show is not counted, because the interval starts again after a shown
        // interstitial.
        ads.ShowInterstitialAD();
        Assert.Equal(count + 1, ads.InterstitialAdCount);

        // Even after a full interval has passed, RemoveAds alone must keep the count unchanged.
        EngineLoop.Step(frames + 1);
        ads.RemoveAds();
        ads.ShowInterstitialAD();
        Assert.Equal(count + 1, ads.InterstitialAdCount);
        AdManager again = go.AddComponent<AdManager>();
        again.Init();
        Assert.True(again.IsRemoveAD);
        // This clears the saved remove-ads flag so that later tests see ads again.
        PlayerPrefs.SetInt("REMOVE_NO_KEY", 0);
        UnityEngine.Object.Destroy(go);
        EngineLoop.Step();
    }

    [Fact]
    public void LogEventMadeWithoutLogManagerIsSentWhenReady()
    {
        Game.Start();
        UnityEngine.Object.Destroy(LogManager.Instance.gameObject);
        EngineLoop.Step();
        Assert.Null(LogManager.Instance);
        // Console output is redirected here so the assertions can search the text of the log
        // event.
        TextWriter output = Console.Out;
        StringWriter log = new StringWriter();
        Console.SetOut(log);
        try
        {
            AdManager.Instance.ShowRewardAD("Waiting", null);
            EngineLoop.Step(240);
            // The event must not appear within 240 frames, but it must appear by frame 310.
            Assert.DoesNotContain("LogEvent Reward_Ad_Waiting", log.ToString());
            EngineLoop.Step(70);
            Assert.Contains("LogEvent Reward_Ad_Waiting", log.ToString());
        }
        finally
        {
            Console.SetOut(output);
            // A new LogManager is created so that later tests again find LogManager.Instance.
            new GameObject("LogManager").AddComponent<LogManager>();
        }
    }
}
