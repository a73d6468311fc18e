/// <summary>
/// 本地收益系数
/// </summary>
public class LocalData {
    /// <summary>
    /// The three profit factors start at the neutral 1; anotherProfit starts at 0.
    /// </summary>
    public float newProfit = 1f;
    public float giftProfit = 1f;
    public float profit = 1f;
    public float anotherProfit = 0f;
}
