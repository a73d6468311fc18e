using System.Reflection;
using UnityEngine;
using Xunit;

public class FactoryEconomyTests
{
    private static float Timer(string name)
    {
        return (float)typeof(FactoryMgr).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(FactoryMgr.Instance);
    }

    [Fact]
    public void TimersIncomeAndQueriesFollowTheTables()
    {
        Game.Start();
        FactoryMgr mgr = FactoryMgr.Instance;
        FactoryInfo first = mgr.FactoryDic[1001];
        Assert.Equal(new[] { 1001, 1002, 1201 }, mgr.FactoryDic.Keys);
        Assert.Equal(6941.03, first.FloorCost, 2);
        Assert.Equal(6.0, mgr.FactoryDic[1201].CostMul);

        // 10 floors of 1001: 10 x 10 / 4; then each factory again from its one unlocked floor.
        MsgManager.Instance.SendMsg("OnTrySetTotalSecondIncome", 10, 1001);
        Assert.Equal(25, first.CoinPerSecondIncome);
        MsgManager.Instance.SendMsg("OnUpgradeRefresh");
        Assert.Equal(2.5 + 5 + 10, mgr.FactorysPerSecondIncome);

        // The start's quit saved the game, which stops the timers over 0.1 s.
        EngineLoop.Step(10);
        double coin = first.Coin;
        MsgManager.Instance.SendMsg("OnOpenAutoCollect");
        EngineLoop.Step(30);
        Assert.Equal(17.5 * 600, first.CoinPerCollect);
        // The animals of the shown factory pay too.
        Assert.True(first.Coin >= coin + first.CoinPerCollect);
        Assert.Equal(600f, Timer("collectTime"));

        MsgManager.Instance.SendMsg("OnOpenBoost");
        float boost = Timer("boostTime");
        EngineLoop.Step(30);
        Assert.Equal(boost, Timer("boostTime"));
        mgr.InPortal = true;
        EngineLoop.Step(30);
        Assert.True(Timer("boostTime") < boost);
        mgr.InPortal = false;
        FactoryMgr.ConfirmTime = 0f;

        mgr.UnlockAll();
        Assert.Equal(3, mgr.CurWorldID);
        Assert.Equal(GameConfig.CEOLevelNextOpen, first.FactoryInfoData.factoryCEOLvl);
        Assert.Equal(600 - 50 - 25, mgr.GetCollectTime());
        Assert.Equal(300f, Timer("boostTime"));
        Assert.Same(first, EntranceView.Instance.FactoryInfo);
        mgr.CurWorldID = 1;
        first.FactoryInfoData.factoryCEOLvl = 0;
        first.FactoryInfoData.offsetCollectTime = 0;
        MsgManager.Instance.SendMsg("OnCEOUpgrade");

        Assert.Equal((1002, 1001), (mgr.GetNextFactoryID(), mgr.GetNextFactoryID(false)));
        mgr.CurFactoryID = 1201;
        Assert.Equal(1200, mgr.GetNextFactoryID());
        mgr.CurFactoryID = 1001;
        Assert.False(mgr.IsCanPortal());
        first.Coin += 1000000;
        Assert.True(mgr.IsCanPortal());
        first.Coin = coin;
    }
}
