/// <summary>
/// 全局设置
/// </summary>
public class GlobalData {
    //各系统剩余的免费升级次数
    public ProfitData offlineProfit = new ProfitData();
    public ProfitData investProfit = new ProfitData();
    public ProfitData speedProfit = new ProfitData();
    public ProfitData profitTestProfit = new ProfitData();
    public ProfitData interestProfit = new ProfitData();
    public ProfitData wheelProfit = new ProfitData();
    public ProfitData testWheelProfit = new ProfitData();
}
