/// <summary>
/// Resources paths of the factory UI objects that UIManager shows.
/// </summary>
public static class FactoryText
{
    public const string GO_GoldAwardAnimation = "UI/GoldAwardAnimation";
    public const string GO_CoinAnimator = "UI/CoinAnimator";
    public const string GO_PortalUI = "UI/PortalUI";
    // 楼层提示，后接楼层号
    public const string GO_FloorSign = "UI/FloorSign";
    public const string GO_Stars = "UI/Stars";
}
