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
        Assert.Same(other.GetFloorInfo(FloorsInfo.BuildingViewCount - 1), other.GetLastFloor());
        other.GetFloorInfo(4).TryUnlock(true);
        Assert.Same(other.GetFloorInfo(4), other.GetLastFloor());

        foreach (FloorInfo floor in other.FloorDic.Values) floor.Init();
        MsgManager.Instance.SendMsg("OnUpgradeRefresh");
    }
}
