/// <summary>
/// CEO激活: the CEOs of the CEO table by index, the price of the top-sale CEO and how many buttons
/// show.
/// </summary>
public class CEOSystem : Singleton<CEOSystem>
{
    // 显示的CEO按钮数量
    public int ShowCount => Global.CacheUserData.unlockCEOs.Count;

    // 第一个未激活的CEO
    public int GetNotUnlockMaxCeoIndex()
    {
        var index = 0;
        while (Global.CacheUserData.unlockCEOs.Contains(index))
            index++;
        return index;
    }

    public double GetRequireGoldNum()
    {
        return GameConfig.Instance.ceoConfigList[(int) CEOType.TopSale].Cost;
    }

    public CEOInfo GetCEOInfo(int index)
    {
        return new CEOInfo { refCEO = GameConfig.Instance.ceoConfigList[index] };
    }

    public double GetCurCostCoin()
    {
        return Global.CacheUserData.costCoin;
    }
}
