public class GameMgr : Singleton<GameMgr> {
    /// <summary>
    /// 离线收益时长(秒)
    /// </summary>
    public const float OFFLINE_TIME = 2 * 60 * 60f;

    /// <summary>
    /// 计算离线收益: the factories' income per second over the offline time, times the total profit.
    /// </summary>
    public float CalOfflineData() {
        return (float) FactoryMgr.Instance.FactoriesPerSecondIncome * UpgradeMgr.Instance.GetProfit(ProfitType.TotalProfit) * OFFLINE_TIME;
    }
}
