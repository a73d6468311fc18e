/// <summary>
/// 全局设置
/// </summary>
public class GlobalData {
    //是否可以提示礼物
    public bool canTipGift = true;
    //是否可以提示金币
    public bool canTipGold = true;
    //是否可以生成引导提示
    public bool canSpawnTipGuide = true;
    //是否可以生成礼物提示
    public bool canSpawnTipGift = true;
    //各系统剩余的免费升级次数
    public ProfitData offlineProfit = new ProfitData();
    /// <summary>
    /// Like offlineProfit, each profit field gets its own ProfitData when a GlobalData is built, so
    /// none starts null and no two share an instance.
    /// </summary>
    public ProfitData investProfit = new ProfitData();
    public ProfitData speedProfit = new ProfitData();
    public ProfitData profitTestProfit = new ProfitData();
    public ProfitData interestProfit = new ProfitData();
    public ProfitData wheelProfit = new ProfitData();
    public ProfitData testWheelProfit = new ProfitData();
}
