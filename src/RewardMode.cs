/// <summary>
/// Reward mode enum; RM_Coin is its only member.
/// </summary>
public enum RewardMode
{
    RM_Coin
}
