public class GameMgr : Singleton<GameMgr> {
    /// <summary>
    /// 离线收益时长(秒)
    /// </summary>
    public const float OFFLINE_TIME = 2 * 60 * 60f;

    /// <summary>
    /// 计算离线收益: the total profit per second over the offline time.
    /// </summary>
    public float CalOfflineData() {
        return UpgradeMgr.Instance.GetProfit(ProfitType.TotalProfit) * OFFLINE_TIME;
    }
}
