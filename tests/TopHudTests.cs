/*
 * Presses the top panel's spin, watches through the prompt that follows, and checks the payout
 * equals one RefSpin row's Value. The boost that follows hides the spin button, logs its countdown
 * and halves the ride time of animals on the current factory's first floor; when it ends the
 * button returns. Gold and diamonds are restored at the end.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class TopHudTests
{
    [Fact]
    public void SpinPaysARowAndRunsTheBoostThatSpeedsTheRides()
    {
        Game.Start();
        GameObject spin = Hud.Go("TopPanel").transform.Find("BtnSpin").gameObject;
        EngineLoop.Step(10);
        Assert.True(spin.activeSelf);
        double gold = CurrencyMgr.Instance.Gold, diamond = CurrencyMgr.Instance.Diamond;
        Hud.Click("TopPanel/BtnSpin");
        GameObject.Find("GameMain/PopShareSoundTip/BtnWatch").GetComponent<Button>().onClick.Invoke();
        string log = Hud.Log(() => EngineLoop.Step(60));
        // Gold and diamond gains are summed so the check holds whichever currency the row pays.
        Assert.Contains(CurrencyMgr.Instance.Gold - gold + CurrencyMgr.Instance.Diamond - diamond, RefBase.LoadTable<RefSpin>().Select(row => (double)((RefSpin)row).Value));
        // While the boost runs no other spin can be started.
        Assert.False(spin.activeSelf);
        Assert.Contains($"Boost countdown: {FactoryMgr.Instance.GetBoostTime()}s", log);
        // While it runs the animals ride twice as fast: the next one on the shown factory's first floor
        // is paid after half of its ride.
        FloorInfo floor = FactoryMgr.Instance.GetCurrentFactory().GetFloorInfo(0);
        DogItemInfo last = floor.ProductInfoList.LastOrDefault();
        // Waits up to 600 frames for a new animal to enter the floor, so the ride is timed from
        // its start.
        for (int i = 0; floor.ProductInfoList.LastOrDefault() == last && i < 600; i++)
            EngineLoop.Step(1);
        DogItemInfo dog = floor.ProductInfoList.Last();
        int frames = 0;
        while (floor.ProductInfoList.Contains(dog) && frames++ < 1200)
            EngineLoop.Step(1);
        // At 60 frames a second, MAX_PROGRESS over the floor's speed multiplier gives the normal
        // ride in frames; halved for the boost, with two frames of slack.
        double half = 60 * DogItemInfo.MAX_PROGRESS / floor.ConveyorSpeedMul / 2;
        Assert.InRange(frames, half, half + 2);
        // Running the whole boost time reaches the last tick, logged as 1s, and ends the boost.
        log = Hud.Log(() => EngineLoop.Step(FactoryMgr.Instance.GetBoostTime() * 60));
        Assert.Contains("Boost countdown: 1s", log);
        Assert.True(spin.activeSelf);
        CurrencyMgr.Instance.Gold = gold;
        CurrencyMgr.Instance.Diamond = diamond;
    }
}
