using UnityEngine;

/// <summary>
/// A mix system's level and its factor per level.
/// </summary>
public class MixStruct
{
    public int Lv;
    public float profit = 1f;

    public float GetProfit()
    {
        return profit;
    }

    public float GetProfit(int _lv)
    {
        return Mathf.Pow(profit, _lv);
    }
}
