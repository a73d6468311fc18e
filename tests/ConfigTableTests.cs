/*
 * Checks the config tables. RefDataMgr.Init is stepped by hand to show that it keeps yielding
 * until Load is called. Rows fetched by id are then compared field by field, and a missing id must
 * give null.
 */
using System.Collections;
using Xunit;

public class ConfigTableTests
{
    [Fact]
    public void InitWaitsForLoading()
    {
        Game.Start();
        Assert.True(RefDataMgr.Instance.LoadCompleted);
        Assert.NotNull(RefDataMgr.Instance.RefRingStyle);

        RefDataMgr mgr = new RefDataMgr();
        // Init is an iterator, so nothing runs until MoveNext is called. Two calls return true
        // while the load is pending, and RefWorld is still null.
        IEnumerator init = mgr.Init();
        Assert.True(init.MoveNext());
        Assert.True(init.MoveNext());
        Assert.Null(mgr.RefWorld);
        mgr.Load();
        // After Load, the iterator finishes and LoadAfterWwiseInited is set.
        Assert.False(init.MoveNext());
        Assert.True(mgr.LoadAfterWwiseInited);
    }

    [Fact]
    public void RowsAreFoundWithTheValuesOfTheirFiles()
    {
        RefWorld world = RefWorld.GetRef(2);
        // Tuples compare several fields in one assertion, so a failure shows all of them together.
        Assert.Equal((2, "City", 1002, 1002, 5), (world.WorldID, world.WorldName, world.StartFactory, world.factory_id, world.floor_count));
        RefSpin spin = RefSpin.GetRef(2);
        Assert.Equal((RewardType.Diamond, 10, 30), (spin.RewardType, spin.Value, spin.Probability));
        Assert.Equal(TipGiftType.IndipendentWheel, RefTipGift.GetRef(4).TipGiftType);
        RefTipGuide guide = RefTipGuide.GetRef(2);
        Assert.Equal((TipGuideType.Page, TipGuildShowType.Text, 15.5f, "icon_shop"), (guide.TipGuideType, guide.TipGuildShowType, guide.Time, guide.IconStr));
        Assert.Equal("Prices of dog food go up.", RefTipNews.GetRef(2).Desc);
        RefUpgrade upgrade = RefUpgrade.GetRef(2);
        Assert.Equal((UpgradeType.Epic, 200, 2f, ProfitType.GiftProfit, 10, 1.3f), (upgrade.UpgradeType, upgrade.BaseCost, upgrade.Profit, upgrade.ProfitType, upgrade.Max, upgrade.GrindRate));
        Assert.Null(RefUpgrade.GetRef(99));
    }
}
