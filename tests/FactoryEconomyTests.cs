using UnityEngine;
using Xunit;

public class FactoryEconomyTests
{
    [Fact]
    public void IncomeCollectAndNextFactoryFollowTheTables()
    {
        Game.Start();
        FactoryMgr mgr = FactoryMgr.Instance;
        FactoryInfo first = mgr.FactoryDic[1001];
        Assert.Same(mgr.RefWorld, first.RefWorld);
        Assert.Equal(6941.03, first.FloorCost, 2);
        Assert.Equal(6.0, mgr.FactoryDic[1201].CostMul);

        // 10 floors of 1001: 10 x 10 / 4; then each factory again from its one unlocked floor.
        MsgManager.Instance.SendMsg("OnTrySetTotalSecondIncome", 10, 1001);
        Assert.Equal(25, first.CoinPerSecondIncome);
        MsgManager.Instance.SendMsg("OnUpgradeRefresh");
        Assert.Equal(2.5 + 5 + 10, mgr.FactoriesPerSecondIncome);

        // A collect pays the income over the collect time.
        EngineLoop.Step(10);
        Assert.Equal(17.5 * 600, first.CoinPerCollect);

        Assert.Equal((1002, 1001), (mgr.GetNextFactoryID(), mgr.GetNextFactoryID(false)));
        mgr.CurFactoryID = 1201;
        Assert.Equal(1200, mgr.GetNextFactoryID());
        mgr.CurFactoryID = 1001;

        // A refresh grade past a world's threshold gives its grade, refresh after refresh.
        ProfileManager.Instance.refreshGrade = 15;
        EngineLoop.Step(20);
        Assert.Equal(1.15, mgr.RefreshMul, 6);
        ProfileManager.Instance.refreshGrade = 0;
        EngineLoop.Step(10);
    }
}
