using System.Collections.Generic;
using System.Linq;

/// <summary>
/// 成就统计: the factory coins, the achievements that can be completed and the coins spent.
/// </summary>
public class AchievementControl : Singleton<AchievementControl>
{
    // 当前工厂金币
    public double GetFactoryCoinCount()
    {
        return FactoryMgr.Instance.GetCurrentFactory().Coin;
    }

    // 可以领取的成就
    public List<AchievementData> GetCompleteAchievementViewInfoList()
    {
        return RefAchievement.GetAchievementDataList().Where(a => a.CanComplete()).ToList();
    }

    // 已完成的成就数量
    public int GetCompleteAchievementNum()
    {
        return RefAchievement.GetAchievementDataList().Count(a => a.State == AchievementState.Complete);
    }

    // 累计花费
    public void CalcTotalCost(double cost)
    {
        Global.CacheUserData.costCoin += cost;
    }
}
