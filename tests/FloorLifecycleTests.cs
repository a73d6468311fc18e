using UnityEngine;
using Xunit;

public class FloorLifecycleTests
{
    [Fact]
    public void UnlockCountdownUpgradeSkipAndAnimals()
    {
        Game.Start();
        FactoryInfo factory = FactoryMgr.Instance.FactoryDic[1002];
        FloorInfo floor = factory.GetFloorInfo(1), next = factory.GetFloorInfo(2);
        double gold = CurrencyMgr.Instance.Gold;
        BuffManager buffs = DataManager.Instance.BuffManager;

        CurrencyMgr.Instance.Gold = floor.GetUnlockCost() - 1;
        Assert.False(floor.TryUnlock());
        CurrencyMgr.Instance.Gold = floor.GetUnlockCost() + 5;
        Assert.True(floor.TryUnlock());
        Assert.Equal((5.0, FloorState.Unlocking), (CurrencyMgr.Instance.Gold, floor.State));
        EngineLoop.Step(1);
        Assert.Equal(FloorState.Unlocking, floor.State);
        floor.UnlockTime -= 20;
        EngineLoop.Step(1);
        Assert.Equal((FloorState.Upgrade, 1), (floor.State, floor.Level));

        CurrencyMgr.Instance.Gold = floor.GetUpgradeCost() - 1;
        Assert.False(floor.TryUpgrade());
        CurrencyMgr.Instance.Gold = floor.GetUpgradeCost();
        Assert.True(floor.TryUpgrade());
        Assert.Equal((0.0, 2), (CurrencyMgr.Instance.Gold, floor.Level));
        floor.Level = floor.RefFloor.MaxLevel;
        CurrencyMgr.Instance.Gold = 1e30;
        Assert.False(floor.TryUpgrade());

        Assert.False(next.TryUnlock(false, true));
        Assert.True(next.TryUnlock(true, true));
        Assert.True(next.IsAdUnlock);
        Assert.False(next.TrySkipUnlockTime(UnLockType.Cash));
        buffs.SkipUnlockTime = true;
        CurrencyMgr.Instance.Gold = next.GetSkipUnlockTimeCost() - 1;
        Assert.False(next.TrySkipUnlockTime(UnLockType.Cash));
        CurrencyMgr.Instance.Gold = next.GetSkipUnlockTimeCost();
        Assert.True(next.TrySkipUnlockTime(UnLockType.Cash));
        Assert.Equal((0.0, FloorState.Upgrade), (CurrencyMgr.Instance.Gold, next.State));
        buffs.SkipUnlockTime = false;

        floor.AddDog();
        floor.AddDog();
        EngineLoop.Step(60);
        Assert.True(floor.GetDogInfo(0).Progress > 0.9f);
        floor.GetDogInfo(0).CutDown(Time.realtimeSinceStartup - 20);
        EngineLoop.Step(1);
        Assert.Single(floor.ProductInfoList);

        floor.Init();
        next.Init();
        CurrencyMgr.Instance.Gold = gold;
    }
}
