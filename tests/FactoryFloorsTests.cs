using System.Collections.Generic;
using Xunit;

public class FactoryFloorsTests
{
    [Fact]
    public void LastFloorAwayRewardAndFloorCounts()
    {
        Game.Start();
        FactoryInfo shown = FactoryMgr.Instance.FactoryDic[1001], other = FactoryMgr.Instance.FactoryDic[1201];
        List<object[]> away = new List<object[]>();
        BroadcastCallBack onAway = objs => away.Add(objs);
        MsgManager.Instance.RegisterMsg(EventKey.OpenOffTimeGainView, onAway);
        double coin = shown.Coin;

        Assert.Equal(1, other.GetUnlockFloorCount());
        Assert.Same(other.GetFloorInfo(0), other.GetLastFloor());
        for (int i = 1; i < 4; i++) other.GetFloorInfo(i).TryUnlock(true);
        Assert.Equal(4, other.GetUnlockFloorCount());
        Assert.Same(other.GetFloorInfo(FloorsInfo.BuildingViewCount - 1), other.GetLastFloor());
        other.GetFloorInfo(4).TryUnlock(true);
        Assert.Same(other.GetFloorInfo(4), other.GetLastFloor());

        // 4 floors of 1201 earn 4 x 40 / 4 = 40 a second; the reward is offTime / 40000 coins.
        MsgManager.Instance.SendMsg("OnTrySetTotalSecondIncome", 4, 1201);
        other.RefreshSecondIncome();
        other.OffTimeGain(2000000);
        Assert.Empty(away);
        other.OffTimeGain(8000000);
        Assert.Equal(200.0, (double)away[0][0]);
        other.OffTimeGain(80000000000);
        Assert.Equal(500000.0, (double)away[1][0]);
        MsgManager.Instance.UnregisterMsg(EventKey.OpenOffTimeGainView, onAway);
        MsgManager.Instance.SendMsg("OnTrySetTotalSecondIncome", 0, 1201);
        foreach (FloorInfo floor in other.FloorDic.Values) floor.Init();

        // Floor 1 upgrades for 20000, floors 2 to 5 unlock for 13, 169, 2197 and 28561.
        shown.Coin = 25000;
        Assert.Equal(4, shown.GetCanUpgradeCount());
        shown.Coin = 1000;
        Assert.Equal(0, shown.GetCanUpgradeCount());
        shown.Coin = coin;
    }
}
