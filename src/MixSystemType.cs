/// <summary>
/// Keys of CloudyTownData, which creates one MixStruct for every member.
/// </summary>
public enum MixSystemType
{
    FloorDiscount,
    WheelDiscount,
    FloorUpgradeProfit,
    WheelUpgradeProfit,
    DoubleCoin
}
