/// <summary>
/// Declares no members, so its values come only from casts or default.
/// </summary>
public enum FlyRewardType
{
}
