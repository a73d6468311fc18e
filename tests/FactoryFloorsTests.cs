/*
 * Unlocks floors of factory 1201 and checks how many floors count as unlocked and which one is the
 * last. It also checks that an hour of offline time, given in milliseconds, pays 3600 times the
 * income per second. That payout arrives through the OpenOffTimeGainView message.
 */
using Xunit;

public class FactoryFloorsTests
{
    [Fact]
    public void LastFloorAndFloorCounts()
    {
        Game.Start();
        FactoryInfo other = FactoryMgr.Instance.FactoryDic[1201];

        Assert.Equal(1, other.GetUnlockFloorCount());
        Assert.Same(other.GetFloorInfo(0), other.GetLastFloor());
        for (int i = 1; i < 4; i++) other.GetFloorInfo(i).TryUnlock(true);
        Assert.Equal(4, other.GetUnlockFloorCount());
        // With floors 0 to 3 unlocked, the last floor is expected at index BuildingViewCount - 1;
        // unlocking floor 4 then moves it to floor 4.
        Assert.Same(other.GetFloorInfo(FloorsInfo.BuildingViewCount - 1), other.GetLastFloor());
        other.GetFloorInfo(4).TryUnlock(true);
        Assert.Same(other.GetFloorInfo(4), other.GetLastFloor());

        // An hour away (in ms) pays an hour of the floors' income.
        double gain = 0;
        // The handler keeps the first message argument as the offline gain. It is unregistered
        // right after use so that later messages do not write to gain.
        BroadcastCallBack onGain = objs => gain = (double)objs[0];
        MsgManager.Instance.RegisterMsg(EventKey.OpenOffTimeGainView, onGain);
        other.UpdateMoney();
        other.OffTimeGain(3600 * 1000);
        MsgManager.Instance.UnregisterMsg(EventKey.OpenOffTimeGainView, onGain);
        // The gain is compared to six decimal places.
        Assert.Equal(other.GetCurrentSecondIncome() * 3600, gain, 6);

        foreach (FloorInfo floor in other.FloorDic.Values) floor.Init();
        MsgManager.Instance.SendMsg("OnUpgradeRefresh");
    }
}
